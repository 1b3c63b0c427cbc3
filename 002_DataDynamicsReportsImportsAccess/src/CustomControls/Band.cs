/*
 * Models one horizontal section of a banded list: its height, its paging and sizing flags, and the
 * report items placed in it. WriteXml emits only settings that differ from their defaults, so a
 * false flag or an undefined height produces no element. Report items are written only as
 * references by name; BandedList places the items themselves into the custom report item.
 * HeaderFooterBand adds a repeat flag and wraps the shared output in a HeaderBand or FooterBand
 * element chosen by the caller, while DetailBand adds nothing.
 */
#region Using Directives

using System.Xml;
using System.Xml.Serialization;

using DataDynamics.Reports.Extensibility.Definition.Components;
using DataDynamics.Reports.Extensibility.Definition;						

using DataDynamics.Reports.Expressions;	// for parsing			
using DataDynamics.Reports.ReportObjectModel;

#endregion

namespace DataDynamics.Reports.Imports.Access.CustomControls
{
	/// <summary>
	/// Summary description for Band.
	/// </summary>
	internal class Band
	{
		#region Private fields

		private Length	_height;
		private bool	_pageBreakAtStart;
		private bool	_pageBreakAtEnd;
		private bool	_keepTogether;
		private bool	_canGrow;
		private bool	_canShrink;
		private ReportItemCollection _reportItems;

		#endregion
		
		#region Constructor

		public Band()
		{
			// Starts at zero height so BandedList.Height can add up bands that were never sized.
			_height = (Length)"0in";
			_reportItems = new ReportItemCollection();
		}

		#endregion
		
		#region Public Properties

		public Length Height
		{
			get{return _height;}
			set{_height = value;}
		}

		public bool PageBreakAtStart
		{
			get{return _pageBreakAtStart;}
			set{_pageBreakAtStart = value;}
		}

		public bool PageBreakAtEnd
		{
			get{return _pageBreakAtEnd;}
			set{_pageBreakAtEnd = value;}
		}

		public bool KeepTogether
		{
			get{return _keepTogether;}
			set{_keepTogether = value;}
		}

		public bool CanGrow
		{
			get{return _canGrow;}
			set{_canGrow = value;}
		}

		public bool CanShrink
		{
			get{return _canShrink;}
			set{_canShrink = value;}
		}

		public ReportItemCollection ReportItems
		{
			get{return _reportItems;}
		}

		#endregion

		#region Internal methods

		internal virtual void WriteXml(XmlWriter writer)
		{
			// Height is written only when it is both defined and valid.
			if (!_height.IsUndefined && _height.IsValid)
			{
				writer.WriteStartElement("Height");
				writer.WriteString(_height.ToString());
				writer.WriteEndElement();
			}
			
			// bool.ToString gives the element text "True".
			if(_pageBreakAtStart)
			{
				writer.WriteStartElement("PageBreakAtStart");
                writer.WriteString(_pageBreakAtStart.ToString());
				writer.WriteEndElement();
            }

			if(_pageBreakAtEnd)
			{
				writer.WriteStartElement("PageBreakAtEnd");
				writer.WriteString(_pageBreakAtEnd.ToString());
				writer.WriteEndElement();
			}

			if(_keepTogether)
			{
				writer.WriteStartElement("KeepTogether");
				writer.WriteString(_keepTogether.ToString());
				writer.WriteEndElement();
			}

			if(_canGrow)
			{
				writer.WriteStartElement("CanGrow");
				writer.WriteString(_canGrow.ToString());
				writer.WriteEndElement();
			}

			if(_canShrink)
			{
				writer.WriteStartElement("CanShrink");
				writer.WriteString(_canShrink.ToString());
				writer.WriteEndElement();
			}
			
			// Each item becomes an empty ReportItemReference element carrying only its Name
			// attribute.
			if(this.ReportItems != null && this.ReportItems.Count > 0)
			{
				writer.WriteStartElement("ReportItems");
				foreach(ReportItem ri in this.ReportItems)
				{
					writer.WriteStartElement("ReportItemReference");
					writer.WriteAttributeString("Name",ri.Name);
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
			}
		}

		#endregion
	}

		#region DetailBand Class

	/// <summary>
	/// Uses Band's settings and output unchanged; BandedList wraps its output in a Details element.
	/// </summary>
	internal class DetailBand : Band
	{
	}
	#endregion

		#region HeaderFooterBand Class

	internal class HeaderFooterBand : Band
	{
		#region Private Fields

		private bool _repeatOnNewPage;
		#endregion

		#region Public Properties

		public bool RepeatOnNewPage
		{
			get{return _repeatOnNewPage;}
			set{_repeatOnNewPage = value;}
		}

		#endregion

		/// <summary>
		/// An overload, not an override: RepeatOnNewPage is written before the band element opens,
		/// so it sits in the caller's element just ahead of HeaderBand or FooterBand, while the
		/// base settings go inside. Any bandType other than HeaderBand yields FooterBand.
		/// </summary>
		internal void WriteXml(XmlWriter writer, BandType bandType)
		{
			if(_repeatOnNewPage)
			{
				writer.WriteStartElement("RepeatOnNewPage");
                writer.WriteString(_repeatOnNewPage.ToString());
				writer.WriteEndElement();
            }

			if(bandType == BandType.HeaderBand)
				writer.WriteStartElement("HeaderBand");
			else
				writer.WriteStartElement("FooterBand");

			base.WriteXml(writer);

			writer.WriteEndElement();
		}
	}
	#endregion
}
