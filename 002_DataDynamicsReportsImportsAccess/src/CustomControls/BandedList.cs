/*
 * Gathers a banded list's header, footer, detail band and ordered groups, and turns them into a
 * CustomReportItem. Each read of CustomReportItem builds a new item. Header and footer report
 * items go straight into its ReportItems, while group and detail items go into a chain of nested
 * DataGroupings built by RecursiveGroupCreation. InnerXml serializes the whole layout through
 * WriteXml into an indented string stored on the item. Groups without an expression are left out
 * of both the XML and the grouping chain, keeping the two consistent.
 */
#region Using directives

using System;
using System.Globalization;
using System.Xml;

using DataDynamics.Reports;
using DataDynamics.Reports.Extensibility.Definition.Components;
using DataDynamics.Reports.Expressions;
using DataDynamics.Reports.ReportObjectModel;

#endregion

namespace DataDynamics.Reports.Imports.Access.CustomControls
{
	/// <summary>
	/// Summary description for BandedList.
	/// </summary>
	internal class BandedList
	{
		#region Private Fields

		private const string				DEFAULT_NAME	= "BandedList";
		/// <summary>
		/// Shared by all instances and advanced only when a default name is assigned, giving
		/// BandedList1, BandedList2 and so on.
		/// </summary>
		private static int					_nameIndex		= 1;
		private string						_name;
		private string						_dataSetName;
		private Length						_top;
		private Length						_left;
		private Length						_width;
		private Style						_style;
		private DetailBand					_detail;
		private HeaderFooterBand			_header;
		private HeaderFooterBand			_footer;
		private GroupCollection				_groups;

		#endregion

		#region Constructor

		public BandedList() : this("")
		{}

		public BandedList(string name)
		{
			_top		= Length.Empty;
			_left		= Length.Empty;
			_width		= Length.Empty;
			_detail		= new DetailBand();
			_header		= new HeaderFooterBand();
			_footer		= new HeaderFooterBand();
			_groups		= new GroupCollection();

			if(AccessHelper.StringIsNullOrEmpty(name))
			{
				_name = DEFAULT_NAME + _nameIndex;
				_nameIndex++;
			}
			else
				_name = name;
		}

		#endregion

		#region Public Properties

		public string Name
		{
			get{return _name;}
			set{_name = value;}
		}

		public string DataSetName
		{
			get{return _dataSetName;} 
			set{_dataSetName = value;}
		}

		public Length Top
		{
			get{return _top;}
			set{_top = value;}
		}

		public Length Left
		{
			get{return _left;}
			set{_left = value;}
		}

		public Length Height
		{
			// Computed, not stored: every group's header and footer plus the list header, footer
			// and detail; for example a 0.5in header, 0.25in detail and one group with a 0.2in
			// header and zero footer give 0.95in.
			get{Length height = (Length)"0in";
                foreach (Group group in _groups)
                {
                    height += group.Header.Height;
                    height += group.Footer.Height;
                }
                height+=_header.Height;
                height+=_footer.Height;
				height+=_detail.Height;
				return height;}
		}

		public Length Width
		{
			get{return _width;}
			set{_width = value;}
		}

		public Style Style
		{
			get{return _style;}
			set{_style = value;}
		}

		public DetailBand Detail
		{
			get{return _detail;}
			set{_detail = value;}
		}

		public HeaderFooterBand Header
		{
			get{return _header;}
			set{_header = value;}
		}

		public HeaderFooterBand Footer
		{
			get{return _footer;}
			set{_footer = value;}
		}

		public GroupCollection Groups
		{
			get{return _groups;}
		}

		#endregion

		#region Methods

		public void WriteXml(XmlTextWriter writer)
		{
			// Output order is header band, footer band, Groups, then Details, all inside a
			// BandedListConfig element in the report definition namespace.
			writer.WriteStartElement("BandedListConfig",
				"http://schemas.datadynamics.com/reporting/2005/02/reportdefinition/");
				
			_header.WriteXml(writer,BandType.HeaderBand);
			_footer.WriteXml(writer, BandType.FooterBand);

			writer.WriteStartElement("Groups");

			foreach(Group group in _groups)
			{
				// A null slot ends the loop rather than being skipped, and a group with no
				// expression produces no element.
				if(group == null)
					break;
				else if(group.GroupExpression != null)
					group.WriteXml(writer);
			}	
			
			writer.WriteEndElement();

			if(_detail != null)
			{
				writer.WriteStartElement("Details");
				_detail.WriteXml(writer);
				writer.WriteEndElement();
			}

			writer.WriteEndElement();
		}

		#endregion

		#region Proprties to Define Custom Reportitem

		public string InnerXml
		{
			get
			{
				System.IO.StringWriter strWriter=new System.IO.StringWriter(System.Globalization.CultureInfo.InvariantCulture);
				XmlTextWriter writer=new XmlTextWriter(strWriter);
				writer.Indentation=1;
				writer.IndentChar='\t';
				writer.Formatting=System.Xml.Formatting.Indented;
				this.WriteXml(writer);
				// Flush and Close run before ToString so everything the XmlTextWriter buffered
				// reaches the StringWriter.
				writer.Flush();
				writer.Close();
				return strWriter.ToString();
			}
		}

		public CustomReportItem CustomReportItem
		{
			get
			{
				CustomReportItem bl = new CustomReportItem();
				bl.Name = _name;
				bl.Top = _top;
				bl.Left = _left;			
				bl.Height = Height;
				bl.Width = _width;                
				bl.Style = _style;

				
				AddReportItems(_header, bl.ReportItems);
				AddReportItems(_footer, bl.ReportItems);

				bl.CustomData = new CustomData();
				bl.CustomData.DataSetName = _dataSetName;

				// Only one top-level DataGrouping is added; it starts from group 0 and nests all
				// later groups beneath it.
				bl.CustomData.DataRowGroupings.Add(RecursiveGroupCreation(0, bl));

				bl.InnerXml = InnerXml;
				
				bl.Type = DEFAULT_NAME;
                

				return bl;
			}
		}

		/// <summary>
		/// Copies the band's items in order into the target collection, leaving the band's own
		/// collection as it is.
		/// </summary>
		private static void AddReportItems(  Band currentBand, ReportItemCollection targetContainer)
		{
			foreach(ReportItem item in currentBand.ReportItems)
			{
				targetContainer.Add(item);
			}
		}

		/// <summary>
		/// Same copy as AddReportItems, used for the detail and group bands that fill a
		/// DataGrouping.
		/// </summary>
		private static void AddGroupReportItems( Band currentBand, ReportItemCollection targetContainer)
		{
			foreach(ReportItem item in currentBand.ReportItems)
			{
				targetContainer.Add(item);
			}
		}

		/// <summary>
		/// Returns the grouping for the first group at or after index that has an expression, with
		/// the rest of the chain nested inside; when none remains it returns a leaf holding the
		/// detail items. For groups [A with expression, B without, C with], index 0 yields A
		/// containing C containing the detail leaf, and B's band items are dropped.
		/// </summary>
		private DataGrouping RecursiveGroupCreation(int index, CustomReportItem owner)
		{
			DataGrouping group = null;

            //account for groups which don't exist
            for (; index != _groups.Count; index++)
            {
                // Stops at a group with an expression. A group without an expression is passed
                // over, as WriteXml leaves it out.
                if (_groups[index].GroupExpression != null)
                    break;
            }
			
			if(index == _groups.Count)
			{
				group = new DataGrouping();
                AddGroupReportItems(_detail, group.ReportItems);
			}
			else if (index < _groups.Count)
			{
				group = new DataGrouping();
                group.Grouping.Name = _groups[index].Name;

				AddGroupReportItems(_groups[index].Header, group.ReportItems);
				AddGroupReportItems(_groups[index].Footer, group.ReportItems);

				group.Grouping.GroupExpressions.Add(_groups[index].GroupExpression);

				foreach(SortBy sorting in _groups[index].Sorting)
				{
					group.Sorting.Add(sorting);
				}
				index++;
				// Recursion depth is one call per group with an expression, plus one for the
				// detail leaf.
				group.DataGroupings.Add(RecursiveGroupCreation(index,owner));
			}
            else
                throw new Exception("Group does not exist");

			return group;
		}
								 
		#endregion
	}
}
