using System;
using DataDynamics.Reports.Extensibility.Definition.Components;
using DataDynamics.Reports.ReportObjectModel;
using System.Xml;
using System.IO;
using System.Globalization;
using DataDynamics.Reports.Expressions;
namespace DataDynamics.Reports.Imports.ActiveReports.CustomControls
{
	/// <summary>
	/// This is an intermediate model of a banded section. It is turned into a CustomReportItem
	/// whose InnerXml and CustomData describe the bands and groups.
	/// </summary>
	internal class BandedList
	{
		#region Constructors && Destructor
		#region BandedList()
		/// <summary>
		/// Default constructor.
		/// </summary>
		public BandedList():this("")
		{
		}

		#endregion //BandedList()

		#region BandedList(string name)
		/// <summary>
		/// Creates a new BandedList with a given name.
		/// </summary>
		/// <param name="name">Name of new BandedList</param>
		public BandedList(string name)
		{
            _top = Length.Empty;
            _left = Length.Empty;
            _width = Length.Empty;
            _detail = new DetailBand();
            _header = new HeaderFooterBand();
            _footer = new HeaderFooterBand();
            _groups = new GroupCollection();

            // Generated names come from a static counter shared by every instance and never reset,
            // for example BandedList1 and then BandedList2. The counter is not synchronized.
            if (Helper.StringIsNullOrEmpty(name))
			{
				_name = DEFAULT_NAME + _nameIndex;
				_nameIndex++;
			}
			else
			{
				_name = name;
			}
		}
		#endregion
		#endregion //Constructors && Destructor

		#region Members

		private const string DEFAULT_NAME = "BandedList";
        /// <summary>
        /// This counter persists for the life of the process, so repeated imports keep incrementing
        /// it.
        /// </summary>
        private static int _nameIndex = 1;
        private string _name;
        private string _dataSetName;
        // Length Members (Empty = Not Set)
        private Length _top;
        private Length _left;
        private Length _width;

        private Style _style;

        // Bands (Sections)
        private DetailBand _detail;
        private HeaderFooterBand _header;
        private HeaderFooterBand _footer;
        private GroupCollection _groups;
		
		#endregion //Members
		
		#region Properties

		#region ReportItem Level

		#region Name
		/// <summary>
		/// Gets or sets the name of the BandedList.
		/// </summary>
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}
		#endregion
		
        #region DataSetName

        /// <summary>
        /// Gets or sets the name of the CustomData DataSet used by the control
        /// </summary>
        public string DataSetName
        {
            get { return _dataSetName; }
            set { _dataSetName = value; }
        }

        #endregion

		#region Top
		/// <summary>
		/// Gets or sets the top alignment of BandedList.
		/// </summary>
		public Length Top
		{
			get
			{
				return _top;
			}
			set
			{
				_top = value;
			}
		}
		#endregion

		#region Left
		/// <summary>
		/// Gets or sets the left alignment of BandedList.
		/// </summary>
		public Length Left
		{
			get
			{
				return _left;
			}
			set
			{
				_left = value;
			}
		}
		#endregion

		#region Height
		/// <summary>
		/// Gets the height of BandedList.
		/// </summary>
		public Length Height
		{
            // AR BandedLists use the following Band types to determine height: 
            // headers and footers per group, related headers and footers, the overall
            // list header and footer, and details.
            get
            {

                // The height is the sum of every group's header and footer plus the list header,
                // footer and detail. For example, two groups at 0.25in + 0.25in each, a 0.5in
                // header, no footer and a 1in detail give 2.5in.
                Length height = (Length)"0in";

                // Get height of AR Groups
                foreach (Group g in _groups)
                {
                    height += g.Header.Height;
                    height += g.Footer.Height;
                }

                // Get height of list header and footer
                height += _header.Height;
                height += _footer.Height;
                height += _detail.Height;

                return height;
            }
		}
		#endregion

		#region Width

		/// <summary>
		/// Gets or sets the width of BandedList.
		/// </summary>
		public Length Width
		{
			get
			{
				return _width;
			}
			set
			{
				_width = value;
			}
		}
		#endregion
		#region Style

		/// <summary>
		/// Gets or sets the visual style of the BandedList.
		/// </summary>
		public Style Style
		{
			get
			{
				return _style;
			}
			set
			{
				_style = value;
			}
		}
		#endregion
		#endregion

		#region Band/Section Level

		#region Detail
        /// <summary>
		/// Gets the Detail band.
		/// </summary>
		public DetailBand Detail
		{
			get
			{
				return _detail;
			}
			set
			{
				_detail = value;
			}
		}
		#endregion
        #region Header
		/// <summary>
		/// Gets the Header band.
		/// </summary>
		public HeaderFooterBand Header
		{
			get
			{
				return _header;
			}
			set
			{
				_header = value;
			}
		}
		#endregion
        #region Footer
		/// <summary>
		/// Gets the Footer band.
		/// </summary>
		public HeaderFooterBand Footer
		{
			get
			{
				return _footer;
			}
			set
			{
				_footer = value;
			}
		}
		#endregion
        #region Groups
		/// <summary>
		/// Gets the Group collection
		/// </summary>
		public GroupCollection Groups
		{
			get
			{
				return _groups;
			}
		}
		#endregion

		#endregion
		#endregion //Properties

		#region Methods

		#region WriteXml
        /// <summary>
        /// This method meets the interface requirements for the .NET Reports custom control
        /// InnerXml property.  It allows us to fill in a custom control in the full rdl schema
        /// and it's visual model, without having DPlus understand what we're doing.
        /// </summary>
		public void WriteXml(XmlTextWriter writer)
		{
			// This namespace URI identifies the config element, so consumers will not match it if
			// it changes.
			writer.WriteStartElement("BandedListConfig", "http://schemas.datadynamics.com/reporting/2005/02/reportdefinition/");

            // Section and Band Data
            // Save these properties in our model:
            _header.WriteXml(writer, BandType.HeaderBand);
            _footer.WriteXml(writer, BandType.FooterBand);

            // Write the Groups
			writer.WriteStartElement("Groups");
			foreach (Group group in _groups)
			{
				// A null entry stops the loop, so any groups after it are not written.
				if (group == null)
					break;
				// Groups without a GroupExpression are left out of the XML.
				if (group.GroupExpression != null)
					group.WriteXml(writer);
				
			}
			// Close Groups
			writer.WriteEndElement();
			// Write the Detail
            // Write the details
            if (_detail != null)
            {
                writer.WriteStartElement("Details");
                _detail.WriteXml(writer);
                writer.WriteEndElement();
            }
			// Close BandedListConfig
			writer.WriteEndElement();
		}

        /// <summary>
        /// Spits out the XML for the BandedList on demand.
        /// </summary>
        public string InnerXml
        {
            get
            {
                // The invariant culture keeps the text output independent of the machine's locale.
                StringWriter sr = new StringWriter(CultureInfo.InvariantCulture);
                XmlTextWriter writer = new XmlTextWriter(sr);
                writer.Indentation = 1;
                writer.IndentChar = '\t';
                writer.Formatting = Formatting.Indented;
                WriteXml(writer);
                writer.Flush();
                // The writer is closed before the text is read so all buffered output is in sr.
                writer.Close();
                return sr.ToString();
            }
        }
        #endregion

		#region CustomReportItem

        /// <summary>
        /// Gets a CustomReportItem from a BandedList object.
        /// </summary>
		public CustomReportItem CustomReportItem
		{
			get
			{
				CustomReportItem customReportItem = new CustomReportItem();

				customReportItem.Name = _name;
				customReportItem.Top = _top;
				customReportItem.Left = _left;
				// The height is derived from the bands each time it is read; there is no stored
				// value.
				customReportItem.Height = this.Height;
				customReportItem.Width = _width;
				customReportItem.Style = _style;

                //Add the Header report items to the custom report item as these are not level-specific.
                AddReportItems(_header, customReportItem.ReportItems);
                //Add the Footer report items to the custom report item as these are not level-specific.
                AddReportItems(_footer, customReportItem.ReportItems);

                //Set up the CustomData's groupings
                customReportItem.CustomData = new CustomData();
                customReportItem.CustomData.DataSetName = _dataSetName;
                
                // This adds exactly one root grouping; nested groups hang below it, and the
                // details are the innermost level.
                customReportItem.CustomData.DataRowGroupings.Add(RecursiveGroupCreation(0,customReportItem));

				// The XML holds only name references to the report items; the items themselves
				// live in the ReportItems and DataGroupings collections.
				customReportItem.InnerXml = this.InnerXml;
				// Type is set to the DEFAULT_NAME constant, independent of the list's own Name.
				customReportItem.Type = BandedList.DEFAULT_NAME;

				return customReportItem;
			}
		}

        /// <summary>
        /// The same ReportItem instances are moved by reference into the target, so a band and the
        /// target then share them.
        /// </summary>
        private static void AddReportItems(Band currentBand, ReportItemCollection targetContainer)
        {
            foreach (ReportItem reportItem in currentBand.ReportItems)
            {
                targetContainer.Add(reportItem);
            }

        }
        /// <summary>
        /// This method adds the report items from a supplied band to the targetContainer.
        /// </summary>
        private static void AddGroupReportItems(Band currentBand, ReportItemCollection targetContainer)
        {
            foreach (ReportItem reportItem in currentBand.ReportItems)
            {
                targetContainer.Add(reportItem);
            }
        }

        /// <summary>
        /// This builds a chain of nested groupings starting at index. Each level holds one group,
        /// and the last level holds the detail items.
        /// </summary>
        private DataGrouping RecursiveGroupCreation(int index, CustomReportItem owner)
        {
            DataGrouping dataGrouping = null;

            // The scan skips groups that have no expression, as the XML leaves them out. It stops
            // at the first group with an expression set.
            for (; index != _groups.Count; index++)
            {
                if (this.Groups[index].GroupExpression != null)
                    break;
            }

            // If no group remains, the result is the leaf grouping, which carries the detail items
            // and has no grouping expression.
            if (index == _groups.Count)
            {
                dataGrouping = new DataGrouping();
                AddGroupReportItems( _detail, dataGrouping.ReportItems);
            }
            else if (index < _groups.Count)
            {
                dataGrouping = new DataGrouping();
                dataGrouping.Grouping.Name = this.Groups[index].Name;
                // Both the header and the footer items of the group go into the same grouping
                // level.
                AddGroupReportItems( _groups[index].Header, dataGrouping.ReportItems);
                AddGroupReportItems(this.Groups[index].Footer,dataGrouping.ReportItems);

                dataGrouping.Grouping.GroupExpressions.Add( _groups[index].GroupExpression);

                foreach (SortBy sortBy in this.Groups[index].Sorting)
                {
                    dataGrouping.Sorting.Add(sortBy);
                }

                //Recursively find the next valid group and add it to the grouping Groups collection
                index++;
                dataGrouping.DataGroupings.Add(RecursiveGroupCreation(index, owner));
            }
            else
            {
                // This is reached only when the caller passes an index beyond Count.
                throw new Exception("Group does not exist");
            }
            return dataGrouping;
        }
       
        #endregion //CustomReportItem
        #endregion
	}

    /// <summary>
	/// .NET implementation of AR's bands.
	/// </summary>
	internal class Band
	{
		#region Constructors && Destructor
		public Band()
		{
			// A band starts at zero height, so an unset band adds nothing to BandedList.Height.
			_height = (Length)"0in";
        
            // The collection is never null, which lets WriteXml and AddReportItems iterate it
            // without checks.
            _reportItems = new ReportItemCollection();
		}
		#endregion
		#region ReportItems
		/// <summary>
		/// gets the collection of reportItems the band might have.
		/// </summary>
		public ReportItemCollection ReportItems
		{
			get
			{
				return _reportItems;
			}
		}
		#endregion
		#region Data members
		private Length					_height;
		private bool _pageBreakAtStart;
		private bool _pageBreakAtEnd;
		private bool _keepTogether;
		private bool _canGrow;
		private bool _canShrink;
		private ReportItemCollection _reportItems;

		#endregion

		#region Properties

		#region Height
		/// <summary>
		/// Gets or sets the band height.
		/// </summary>
		public Length Height
		{
            get { return _height; }
            set { _height = value; }
		}
		#endregion

		#region PageBreakAtStart
		/// <summary>
		/// Gets or sets whether the band causes a page break at its start.
		/// </summary>
		public bool PageBreakAtStart
		{
			get
			{
				return _pageBreakAtStart;
			}
			set
			{
				_pageBreakAtStart = value;
			}
		}
		#endregion
	
		#region PageBreakAtEnd
		/// <summary>
		/// Gets or sets whether the band causes a page break at its end.
		/// </summary>
		public bool PageBreakAtEnd
		{
			get
			{
				return _pageBreakAtEnd;
			}
			set
			{
				_pageBreakAtEnd = value;
			}
		}
		#endregion
		
		#region KeepTogether
		/// <summary>
		/// Gets or sets whether the band should try to keep to one page.
		/// </summary>
		public bool KeepTogether
		{
			get
			{
				return _keepTogether;
			}
			set
			{
				_keepTogether = value;
			}
		}
		#endregion
		
		#region CanGrow
		/// <summary>
		/// Gets or sets whether the band line can grow vertically a
		/// if there is data to display.
		/// </summary>
		public bool CanGrow
		{
			get
			{
				return _canGrow;
			}
			set
			{
				_canGrow = value;
			}
		}
		#endregion

		#region CanShrink

		/// <summary>
		/// Gets or sets whether the band line can shrink to make room.
		/// </summary>
		public bool CanShrink
		{
			get
			{
				return _canShrink;
			}
			set
			{
				_canShrink = value;
			}
		}
		#endregion

		#endregion

		#region Methods

		#region WriteXML
		/// <summary>
		/// Writes the InnerXml for the Band node.
		/// </summary>
		/// <param name="writer">The XmlTextWriter to write to.</param>
		internal virtual void WriteXml(XmlWriter writer)
		{
			//Note: order is significant in xsd:schema type sequences!  Ensure these stay in order.
			//Height:
			if (!_height.IsUndefined && _height.IsValid)
			{
				// Height is written only when it is defined and valid; otherwise the element is
				// omitted.
				writer.WriteStartElement("Height");
				writer.WriteString(_height.ToString());
				writer.WriteEndElement();
			}
			//PageBreakAtStart:
			if (_pageBreakAtStart == true)
			{
				writer.WriteStartElement("PageBreakAtStart");
				// bool.ToString() writes "True". Flags that are false are never written, so
				// readers must treat an absent element as false.
				writer.WriteString(_pageBreakAtStart.ToString());
				writer.WriteEndElement();
			}
			//PageBreakAtEnd:
			if (_pageBreakAtEnd == true)
			{
				writer.WriteStartElement("PageBreakAtEnd");
				writer.WriteString(_pageBreakAtEnd.ToString());
				writer.WriteEndElement();
			}
			//KeepTogether:
			if (_keepTogether == true)
			{
				writer.WriteStartElement("KeepTogether");
				writer.WriteString(_keepTogether.ToString());
				writer.WriteEndElement();
			}
			//CanGrow:
			if (_canGrow == true)
			{
				writer.WriteStartElement("CanGrow");
				writer.WriteString(_canGrow.ToString());
				writer.WriteEndElement();
			}
			//CanShrink:
			if (_canShrink == true)
			{
				writer.WriteStartElement("CanShrink");
				writer.WriteString(_canShrink.ToString());
				writer.WriteEndElement();
			}
			//ReportItems:
			if (ReportItems != null && ReportItems.Count > 0)
			{
				writer.WriteStartElement("ReportItems");
				foreach (ReportItem reportItem in ReportItems)
				{
					// Only the item name is written here, so names must be unique for these
					// references to resolve.
					writer.WriteStartElement("ReportItemReference");
					writer.WriteAttributeString("Name", reportItem.Name);
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
			}
			//Finished!
		}
		#endregion
		#endregion



	}

	#region Detail Band
	/// <summary>
	/// .NET implementation of AR's Details band.
	/// </summary>
    internal class DetailBand : Band
    {

       
    }
    #endregion

    #region HeaderFooter Band
    /// <summary>
	/// .NET implementation of AR's Header/Footer bands.
	/// </summary>
    internal class HeaderFooterBand : Band
    {
		//RepeatOnNewPage is specific to HeaderFooter Bands Only!
		private bool _repeatOnNewPage;
		#region Properties

		#region RepeatOnNewPage
		/// <summary>
		/// Gets or sets whether to repeat the header/footer on a new page.
		/// </summary>
		public bool RepeatOnNewPage
		{
			get
			{
				return _repeatOnNewPage;
			}
			set
			{
				_repeatOnNewPage = value;
			}
		}
		#endregion


		#endregion

		#region Methods

		#region WriteXML
		/// <summary>
		/// Writes the InnerXml for the HeaderFooter Band node.
		/// Note that WriteXml for this adds to the ones overridden from the band class.
		/// </summary>
		/// <param name="writer">The XmlTextWriter to write to.</param>
		internal void WriteXml(XmlWriter writer, BandType bandType)
		{
			//extra ivars occur before the rest of the band ivars.
			//RepeatOnNewPage:
			if (_repeatOnNewPage == true)
			{
				// RepeatOnNewPage is written before and outside the HeaderBand or FooterBand
				// element, not inside it.
				writer.WriteStartElement("RepeatOnNewPage");
				writer.WriteString(_repeatOnNewPage.ToString());
				writer.WriteEndElement();
			}

			//Write out the band writers:
			if (bandType == BandType.HeaderBand)
			{
				writer.WriteStartElement("HeaderBand");
			}
			else
			{
				// Any bandType other than HeaderBand is written as a FooterBand.
				writer.WriteStartElement("FooterBand");
			}
			//Band:
			base.WriteXml( writer );
			//Header
			writer.WriteEndElement();
		}
		#endregion
		#endregion
	}
	#endregion

    #region Group
    /// <summary>
	/// Controls a group of data with headers and footers.
	/// </summary>
    internal class Group
    {
        #region Constructors && Destructor
        /// <summary>
        /// Default constructor.
        /// </summary>
        public Group():this("")
        {
        }

        /// <summary>
		/// Creates a new Banded ReportItem group constructor and sets its Name attribute.
		/// </summary>
		/// <param name="name">Name of new group</param>
		public Group(string name)
		{
			if (Helper.StringIsNullOrEmpty(name))
			{
				// Group names use their own static counter, for example Group1 and then Group2. It
				// is separate from the BandedList counter and is also unsynchronized.
				_name			= DEFAULT_NAME + _nameIndex;
				_nameIndex++;
			}
			else
			{
				_name = name;
			}

			_header = new HeaderFooterBand ();
			_footer = new HeaderFooterBand();
			
			// Sorting starts empty and never becomes null, because the property has no setter.
			_sorting = new SortByCollection();
		}
		#endregion
        #region members

        private const string DEFAULT_NAME = "Group";
        private static int _nameIndex = 1;
        private HeaderFooterBand _header;
        private HeaderFooterBand _footer;
        private string _name;
        private bool _pageBreakAtStart;
        private bool _pageBreakAtEnd;
        private bool _keepTogether;
        private ExpressionInfo _groupExpression;
        private SortByCollection _sorting;


        #endregion //members

        #region Properties

        #region Header
        /// <summary>
        /// Gets the group header.
        /// </summary>
        public HeaderFooterBand Header
        {
            get
            {
                return _header;
            }
            set
            {
                _header = value;
            }
        }
        #endregion

        #region Footer
        /// <summary>
        /// Gets the group Footer.
        /// </summary>
        public HeaderFooterBand Footer
        {
            get
            {
                return _footer;
            }
            set
            {
                _footer = value;
            }
        }
        #endregion

        #region Name
		/// <summary>
		/// Gets or sets the name of the group.
		/// </summary>
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}
		#endregion

        #region GroupExpression

        /// <summary>
        /// This property holds the expression that groups data coming from the database.
        /// It's okay to pass nulls as value here and clear out the GroupBy Expression
        /// from the get.
        /// </summary>
        public ExpressionInfo GroupExpression
        {
            get
            {
                return _groupExpression;
            }
            set
            {
                _groupExpression = value;
            }
        }
        #endregion

        #region PageBreakAtStart
        /// <summary>
        /// Gets or sets whether the band causes a page break at its start.
        /// </summary>
        public bool PageBreakAtStart
        {
            get
            {
                return _pageBreakAtStart;
            }
            set
            {
                _pageBreakAtStart = value;
            }
        }
        #endregion

        #region PageBreakAtEnd
        /// <summary>
        /// Gets or sets whether the band causes a page break at its end.
        /// </summary>
        public bool PageBreakAtEnd
        {
            get
            {
                return _pageBreakAtEnd;
            }
            set
            {
                _pageBreakAtEnd = value;
            }
        }
        #endregion
        #region KeepTogether
        /// <summary>
        /// Gets or sets whether the band should try to keep to one page.
        /// </summary>
        public bool KeepTogether
        {
            get
            {
                return _keepTogether;
            }
            set
            {
                _keepTogether = value;
            }
        }
        #endregion

        #region Sorting
        /// <summary>
        /// Gets the collection of SortBy objects
        /// </summary>
        public SortByCollection Sorting
        {
            get
            {
                return _sorting;
            }
        }
        #endregion
        #endregion //Properties
		
        #region Methods

        #region WriteXml
        /// <summary>
        /// This writes out the Group XML.
        /// </summary>
        /// <param name="writer">The XmlTextWriter to write to.</param>
        internal void WriteXml(XmlWriter writer)
        {
			// The element is named after DEFAULT_NAME, that is "Group". The expression and sorting
			// are not written here; they reach the output only through RecursiveGroupCreation.
			writer.WriteStartElement(DEFAULT_NAME);
			writer.WriteAttributeString("Name", _name);
			//boolean properties:
			//PageBreakAtStart:
            if (_pageBreakAtStart == true)
            {
                writer.WriteStartElement("PageBreakAtStart");
                writer.WriteString(_pageBreakAtStart.ToString());
                writer.WriteEndElement();
            }
			if (_pageBreakAtEnd == true)
            {
                writer.WriteStartElement("PageBreakAtEnd");
                writer.WriteString(_pageBreakAtEnd.ToString());
                writer.WriteEndElement();
            }
			if (_keepTogether == true)
            {
                writer.WriteStartElement("KeepTogether");
                writer.WriteString(_keepTogether.ToString());
                writer.WriteEndElement();
            }

			//Header
			if (_header != null)                
				_header.WriteXml(writer, BandType.HeaderBand);
			//Footer
			if (_footer != null)                
				_footer.WriteXml(writer, BandType.FooterBand);

			// This closes the Group element opened at the start, after the header and footer
			// bands.
			writer.WriteEndElement();
        }
        #endregion

        #endregion //methods

    }
    #endregion
}
