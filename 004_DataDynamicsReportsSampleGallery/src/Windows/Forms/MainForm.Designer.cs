using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

namespace DataDynamics.Reports.SampleGallery.Windows.Forms
{
	internal class MainForm : Form
	{
		private Xml.Sample currentlyViewing;
		private System.Windows.Forms.Panel header;
		private System.Windows.Forms.Panel workArea;
		private System.Windows.Forms.PictureBox headerLogo;
		private System.Windows.Forms.Label copyright;
		private BorderPanel copyrightPanel;
		private System.Windows.Forms.Label reportFilename;
		private System.Windows.Forms.Panel designerPanel;
		private DataDynamics.Reports.Design.User.UserDesignerControl designer;
		private BorderSplitter splitter1;
		private System.Windows.Forms.Label aboutReports;
		private BorderPanel leftSidePanel;
		private System.Windows.Forms.TreeView sampleTree;
		private BorderPanel descriptionPanel;
		private System.Windows.Forms.Button showReport;
		private System.Windows.Forms.Label description;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ToolStripContainer toolStripContainer1;
		private System.Windows.Forms.ToolStrip controlCommandsStrip;
		private System.Windows.Forms.ToolStripDropDownButton alignmentToolStripDropDownButton;
		private System.Windows.Forms.ToolStripMenuItem alignLeftsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem alignCentersToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem alignRightsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem alignTopsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem alignMiddlesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem alignBottomsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem alignToGridToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripButton sizeToControlWidthButton;
		private System.Windows.Forms.ToolStripButton sizeToControlHeightButton;
		private System.Windows.Forms.ToolStripButton sizeToControlButton;
		private System.Windows.Forms.ToolStripButton sizeToGridButton;
		private System.Windows.Forms.ToolStripButton increaseHSpaceButton;
		private System.Windows.Forms.ToolStripButton decreaseHSpaceButton;
		private System.Windows.Forms.ToolStripButton removeHSpaceButton;
		private System.Windows.Forms.ToolStripButton makeVSpaceEqualButton;
		private System.Windows.Forms.ToolStripButton increaseVSpaceButton;
		private System.Windows.Forms.ToolStripButton decreaseVSpaceButton;
		private System.Windows.Forms.ToolStripButton removeVSpaceButton;
		private System.Windows.Forms.ToolStripButton centerHorizontal;
		private System.Windows.Forms.ToolStripButton centerVertical;
		private System.Windows.Forms.ToolStripButton bringToFrontButton;
		private System.Windows.Forms.ToolStripButton sendToBackButton;
		private System.Windows.Forms.ToolStrip formatStrip;
		private System.Windows.Forms.ToolStripComboBox borderStyle;
		private System.Windows.Forms.ToolStripComboBox borderWidth;
		private System.Windows.Forms.ToolStripComboBox borderColor;
		private System.Windows.Forms.ToolStripDropDownButton borderToolStripDropDownButton;
		private System.Windows.Forms.ToolStripMenuItem outsideBordersToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem noBordersToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem topBorderToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem bottomBorderToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem leftBorderToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rightBorderToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripComboBox fontName;
		private System.Windows.Forms.ToolStripComboBox fontSize;
		private System.Windows.Forms.ToolStripButton boldButton;
		private System.Windows.Forms.ToolStripButton italicButton;
		private System.Windows.Forms.ToolStripButton underlineButton;
		private System.Windows.Forms.ToolStripButton fontColorButton;
		private System.Windows.Forms.ToolStripButton fontBackgroundButton;
		private System.Windows.Forms.ToolStripButton alignLeftButton;
		private System.Windows.Forms.ToolStripButton alignCenterButton;
		private System.Windows.Forms.ToolStripButton alignRightButton;
		private System.Windows.Forms.ToolStrip commandStrip;
		private System.Windows.Forms.ToolStripButton newButton;
		private System.Windows.Forms.ToolStripButton openButton;
		private System.Windows.Forms.ToolStripButton saveButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton saveAsButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton undoButton;
		private System.Windows.Forms.ToolStripButton redoButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton cutButton;
		private System.Windows.Forms.ToolStripButton copyButton;
		private System.Windows.Forms.ToolStripButton pasteButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton reportPropertiesButton;
		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem fileMenu;
		private System.Windows.Forms.ToolStripMenuItem fileMenuNew;
		private System.Windows.Forms.ToolStripMenuItem fileMenuOpen;
		private System.Windows.Forms.ToolStripSeparator fileMenuSeparatorA;
		private System.Windows.Forms.ToolStripMenuItem fileMenuSave;
		private System.Windows.Forms.ToolStripMenuItem fileMenuSaveAs;
		private System.Windows.Forms.ToolStripSeparator fileMenuSeparatorB;
		private System.Windows.Forms.ToolStripMenuItem fileMenuExit;
		private System.Windows.Forms.ToolStripMenuItem editMenu;
		private System.Windows.Forms.ToolStripMenuItem editMenuUndo;
		private System.Windows.Forms.ToolStripMenuItem editMenuRedo;
		private System.Windows.Forms.ToolStripSeparator editMenuSeparatorA;
		private System.Windows.Forms.ToolStripMenuItem editMenuCut;
		private System.Windows.Forms.ToolStripMenuItem editMenuCopy;
		private System.Windows.Forms.ToolStripMenuItem editMenuPaste;
		private System.Windows.Forms.ToolStripMenuItem editMenuDelete;
		private System.Windows.Forms.ToolStripSeparator editMenuSeparatorB;
		private System.Windows.Forms.ToolStripMenuItem editMenuSelectAll;
		private System.Windows.Forms.ToolStripMenuItem viewMenu;
		private System.Windows.Forms.ToolStripMenuItem viewMenuToolbox;
		private System.Windows.Forms.ToolStripMenuItem viewMenuDocOutline;
		private System.Windows.Forms.ToolStripMenuItem viewMenuReportDataExplorer;
		private System.Windows.Forms.ToolStripSeparator viewMenuSepA;
		private System.Windows.Forms.ToolStripMenuItem viewMenuProperties;
		private System.Windows.Forms.ToolStripMenuItem formatMenu;
		private System.Windows.Forms.ToolStripMenuItem formatFGColor;
		private System.Windows.Forms.ToolStripMenuItem formatBGColor;
		private System.Windows.Forms.ToolStripSeparator formatMenuSepA;
		private System.Windows.Forms.ToolStripMenuItem fontSubMenu;
		private System.Windows.Forms.ToolStripMenuItem fontBold;
		private System.Windows.Forms.ToolStripMenuItem fontItalic;
		private System.Windows.Forms.ToolStripMenuItem fontUnderline;
		private System.Windows.Forms.ToolStripMenuItem justifySubMenu;
		private System.Windows.Forms.ToolStripMenuItem justifyLeft;
		private System.Windows.Forms.ToolStripMenuItem justifyCenter;
		private System.Windows.Forms.ToolStripMenuItem justifyRight;
		private System.Windows.Forms.ToolStripSeparator formatMenuSepB;
		private System.Windows.Forms.ToolStripMenuItem alignSubMenu;
		private System.Windows.Forms.ToolStripMenuItem alignLefts;
		private System.Windows.Forms.ToolStripMenuItem alignCenters;
		private System.Windows.Forms.ToolStripMenuItem alignRights;
		private System.Windows.Forms.ToolStripSeparator alignSepA;
		private System.Windows.Forms.ToolStripMenuItem alignTops;
		private System.Windows.Forms.ToolStripMenuItem alignMiddles;
		private System.Windows.Forms.ToolStripMenuItem alignBottoms;
		private System.Windows.Forms.ToolStripSeparator alignSepB;
		private System.Windows.Forms.ToolStripMenuItem alignToGrid;
		private System.Windows.Forms.ToolStripMenuItem makeSameSizeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem widthToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem heightToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem bothToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem sizeToGridToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator formatMenuSepC;
		private System.Windows.Forms.ToolStripMenuItem horizontalSpacingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem makeHSpaceEqualToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem increaseHSpaceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem decreaseHSpaceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem removeHSpaceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem verticalSpacingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem makeVSpaceEqualToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem increaseVSpaceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem decreaseVSpaceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem removeVSpaceToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator formatMenuSepD;
		private System.Windows.Forms.ToolStripMenuItem centerInContainerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem horizontallyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem verticallyToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator formatMenuSepE;
		private System.Windows.Forms.ToolStripMenuItem orderToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem bringToFrontToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sendToBackToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem reportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem reportParametersToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem reportImagesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem reportPropertiesToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem layoutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem codeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem previewToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem pageHeaderToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pageFooterToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpTopicsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private PopupSplitter popupSplitter1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public MainForm()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.header = new System.Windows.Forms.Panel();
			this.popupSplitter1 = new PopupSplitter();
			this.aboutReports = new System.Windows.Forms.Label();
			this.headerLogo = new System.Windows.Forms.PictureBox();
			this.workArea = new System.Windows.Forms.Panel();
			this.designerPanel = new System.Windows.Forms.Panel();
			this.designer = new DataDynamics.Reports.Design.User.UserDesignerControl();
			this.splitter1 = new BorderSplitter();
			this.leftSidePanel = new BorderPanel();
			this.sampleTree = new System.Windows.Forms.TreeView();
			this.descriptionPanel = new BorderPanel();
			this.description = new System.Windows.Forms.Label();
			this.showReport = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.copyrightPanel = new BorderPanel();
			this.reportFilename = new System.Windows.Forms.Label();
			this.copyright = new System.Windows.Forms.Label();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.fileMenuNew = new System.Windows.Forms.ToolStripMenuItem();
			this.fileMenuOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.fileMenuSeparatorA = new System.Windows.Forms.ToolStripSeparator();
			this.fileMenuSave = new System.Windows.Forms.ToolStripMenuItem();
			this.fileMenuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.fileMenuSeparatorB = new System.Windows.Forms.ToolStripSeparator();
			this.fileMenuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.editMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.editMenuUndo = new System.Windows.Forms.ToolStripMenuItem();
			this.editMenuRedo = new System.Windows.Forms.ToolStripMenuItem();
			this.editMenuSeparatorA = new System.Windows.Forms.ToolStripSeparator();
			this.editMenuCut = new System.Windows.Forms.ToolStripMenuItem();
			this.editMenuCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.editMenuPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.editMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.editMenuSeparatorB = new System.Windows.Forms.ToolStripSeparator();
			this.editMenuSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.viewMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.viewMenuToolbox = new System.Windows.Forms.ToolStripMenuItem();
			this.viewMenuDocOutline = new System.Windows.Forms.ToolStripMenuItem();
			this.viewMenuReportDataExplorer = new System.Windows.Forms.ToolStripMenuItem();
			this.viewMenuSepA = new System.Windows.Forms.ToolStripSeparator();
			this.viewMenuProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.formatMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.formatFGColor = new System.Windows.Forms.ToolStripMenuItem();
			this.formatBGColor = new System.Windows.Forms.ToolStripMenuItem();
			this.formatMenuSepA = new System.Windows.Forms.ToolStripSeparator();
			this.fontSubMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.fontBold = new System.Windows.Forms.ToolStripMenuItem();
			this.fontItalic = new System.Windows.Forms.ToolStripMenuItem();
			this.fontUnderline = new System.Windows.Forms.ToolStripMenuItem();
			this.justifySubMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.justifyLeft = new System.Windows.Forms.ToolStripMenuItem();
			this.justifyCenter = new System.Windows.Forms.ToolStripMenuItem();
			this.justifyRight = new System.Windows.Forms.ToolStripMenuItem();
			this.formatMenuSepB = new System.Windows.Forms.ToolStripSeparator();
			this.alignSubMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.alignLefts = new System.Windows.Forms.ToolStripMenuItem();
			this.alignCenters = new System.Windows.Forms.ToolStripMenuItem();
			this.alignRights = new System.Windows.Forms.ToolStripMenuItem();
			this.alignSepA = new System.Windows.Forms.ToolStripSeparator();
			this.alignTops = new System.Windows.Forms.ToolStripMenuItem();
			this.alignMiddles = new System.Windows.Forms.ToolStripMenuItem();
			this.alignBottoms = new System.Windows.Forms.ToolStripMenuItem();
			this.alignSepB = new System.Windows.Forms.ToolStripSeparator();
			this.alignToGrid = new System.Windows.Forms.ToolStripMenuItem();
			this.makeSameSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.widthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.heightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bothToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
			this.sizeToGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.formatMenuSepC = new System.Windows.Forms.ToolStripSeparator();
			this.horizontalSpacingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.makeHSpaceEqualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.increaseHSpaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.decreaseHSpaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.removeHSpaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.verticalSpacingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.makeVSpaceEqualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.increaseVSpaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.decreaseVSpaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.removeVSpaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.formatMenuSepD = new System.Windows.Forms.ToolStripSeparator();
			this.centerInContainerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.horizontallyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.verticallyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.formatMenuSepE = new System.Windows.Forms.ToolStripSeparator();
			this.orderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bringToFrontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sendToBackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.reportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.reportParametersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.reportImagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.reportPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.layoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.codeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.previewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.pageHeaderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pageFooterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpTopicsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.commandStrip = new System.Windows.Forms.ToolStrip();
			this.newButton = new System.Windows.Forms.ToolStripButton();
			this.openButton = new System.Windows.Forms.ToolStripButton();
			this.saveButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.saveAsButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.undoButton = new System.Windows.Forms.ToolStripButton();
			this.redoButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.cutButton = new System.Windows.Forms.ToolStripButton();
			this.copyButton = new System.Windows.Forms.ToolStripButton();
			this.pasteButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.reportPropertiesButton = new System.Windows.Forms.ToolStripButton();
			this.controlCommandsStrip = new System.Windows.Forms.ToolStrip();
			this.alignmentToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
			this.alignLeftsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.alignCentersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.alignRightsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.alignTopsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.alignMiddlesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.alignBottomsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.alignToGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.sizeToControlWidthButton = new System.Windows.Forms.ToolStripButton();
			this.sizeToControlHeightButton = new System.Windows.Forms.ToolStripButton();
			this.sizeToControlButton = new System.Windows.Forms.ToolStripButton();
			this.sizeToGridButton = new System.Windows.Forms.ToolStripButton();
			this.increaseHSpaceButton = new System.Windows.Forms.ToolStripButton();
			this.decreaseHSpaceButton = new System.Windows.Forms.ToolStripButton();
			this.removeHSpaceButton = new System.Windows.Forms.ToolStripButton();
			this.makeVSpaceEqualButton = new System.Windows.Forms.ToolStripButton();
			this.increaseVSpaceButton = new System.Windows.Forms.ToolStripButton();
			this.decreaseVSpaceButton = new System.Windows.Forms.ToolStripButton();
			this.removeVSpaceButton = new System.Windows.Forms.ToolStripButton();
			this.centerHorizontal = new System.Windows.Forms.ToolStripButton();
			this.centerVertical = new System.Windows.Forms.ToolStripButton();
			this.bringToFrontButton = new System.Windows.Forms.ToolStripButton();
			this.sendToBackButton = new System.Windows.Forms.ToolStripButton();
			this.formatStrip = new System.Windows.Forms.ToolStrip();
			this.borderStyle = new System.Windows.Forms.ToolStripComboBox();
			this.borderWidth = new System.Windows.Forms.ToolStripComboBox();
			this.borderColor = new System.Windows.Forms.ToolStripComboBox();
			this.borderToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
			this.outsideBordersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.noBordersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.topBorderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bottomBorderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.leftBorderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rightBorderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.fontName = new System.Windows.Forms.ToolStripComboBox();
			this.fontSize = new System.Windows.Forms.ToolStripComboBox();
			this.boldButton = new System.Windows.Forms.ToolStripButton();
			this.italicButton = new System.Windows.Forms.ToolStripButton();
			this.underlineButton = new System.Windows.Forms.ToolStripButton();
			this.fontColorButton = new System.Windows.Forms.ToolStripButton();
			this.fontBackgroundButton = new System.Windows.Forms.ToolStripButton();
			this.alignLeftButton = new System.Windows.Forms.ToolStripButton();
			this.alignCenterButton = new System.Windows.Forms.ToolStripButton();
			this.alignRightButton = new System.Windows.Forms.ToolStripButton();
			this.header.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.popupSplitter1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.headerLogo)).BeginInit();
			this.workArea.SuspendLayout();
			this.designerPanel.SuspendLayout();
			this.leftSidePanel.SuspendLayout();
			this.descriptionPanel.SuspendLayout();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.copyrightPanel.SuspendLayout();
			this.menuStrip.SuspendLayout();
			this.commandStrip.SuspendLayout();
			this.controlCommandsStrip.SuspendLayout();
			this.formatStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// header
			// 
			this.header.BackColor = System.Drawing.Color.FromArgb(214, 217, 217);
			this.header.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("header.BackgroundImage")));
			this.header.Controls.Add(this.popupSplitter1);
			this.header.Controls.Add(this.aboutReports);
			this.header.Controls.Add(this.headerLogo);
			this.header.Dock = System.Windows.Forms.DockStyle.Top;
			this.header.Location = new System.Drawing.Point(0, 0);
			this.header.Name = "header";
			this.header.Size = new System.Drawing.Size(1052, 92);
			this.header.TabIndex = 0;
			this.header.Paint += new System.Windows.Forms.PaintEventHandler(this.header_Paint);
			// 
			// popupSplitter1
			// 
			this.popupSplitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.popupSplitter1.IsOpen = false;
			this.popupSplitter1.Location = new System.Drawing.Point(0, 0);
			this.popupSplitter1.Name = "popupSplitter1";
			this.popupSplitter1.Size = new System.Drawing.Size(1052, 7);
			this.popupSplitter1.TabIndex = 5;
			this.popupSplitter1.Text = "popupSplitter1";
			this.popupSplitter1.Click += new System.EventHandler(this.popupSplitter1_Click);
			// 
			// aboutReports
			// 
			this.aboutReports.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
				| System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.aboutReports.BackColor = System.Drawing.Color.Transparent;
			this.aboutReports.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.aboutReports.Location = new System.Drawing.Point(299, 12);
			this.aboutReports.Name = "aboutReports";
			this.aboutReports.Size = new System.Drawing.Size(741, 68);
			this.aboutReports.TabIndex = 3;
			this.aboutReports.Text = "About Data Dynamics Reports...";
			this.aboutReports.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// headerLogo
			// 
			this.headerLogo.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.headerLogo.BackColor = System.Drawing.Color.Transparent;
			this.headerLogo.Image = ((System.Drawing.Image)(resources.GetObject("headerLogo.Image")));
			this.headerLogo.Location = new System.Drawing.Point(20, 13);
			this.headerLogo.Name = "headerLogo";
			this.headerLogo.Size = new System.Drawing.Size(204, 66);
			this.headerLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.headerLogo.TabIndex = 0;
			this.headerLogo.TabStop = false;
			// 
			// workArea
			// 
			this.workArea.BackColor = System.Drawing.SystemColors.Window;
			this.workArea.Controls.Add(this.designerPanel);
			this.workArea.Dock = System.Windows.Forms.DockStyle.Fill;
			this.workArea.Location = new System.Drawing.Point(0, 92);
			this.workArea.Name = "workArea";
			this.workArea.Size = new System.Drawing.Size(1052, 356);
			this.workArea.TabIndex = 4;
			// 
			// designerPanel
			// 
			this.designerPanel.Controls.Add(this.designer);
			this.designerPanel.Controls.Add(this.splitter1);
			this.designerPanel.Controls.Add(this.leftSidePanel);
			this.designerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.designerPanel.Location = new System.Drawing.Point(0, 0);
			this.designerPanel.Name = "designerPanel";
			this.designerPanel.Size = new System.Drawing.Size(1052, 356);
			this.designerPanel.TabIndex = 3;
			// 
			// designer
			// 
			this.designer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.designer.Location = new System.Drawing.Point(171, 0);
			this.designer.Name = "designer";
			this.designer.SelectedView = DataDynamics.Reports.Design.User.UserDesignerControl.TabView.Designer;
			this.designer.ShowToolbar = false;
			this.designer.Size = new System.Drawing.Size(881, 356);
			this.designer.TabIndex = 6;
			// 
			// splitter1
			// 
			this.splitter1.BorderColor = System.Drawing.Color.FromArgb(143, 169, 192);
			this.splitter1.Borders = System.Windows.Forms.AnchorStyles.Left;
			this.splitter1.Location = new System.Drawing.Point(168, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 356);
			this.splitter1.TabIndex = 7;
			this.splitter1.TabStop = false;
			// 
			// leftSidePanel
			// 
			this.leftSidePanel.BorderColor = System.Drawing.Color.FromArgb(143, 169, 192);
			this.leftSidePanel.Borders = System.Windows.Forms.AnchorStyles.Top;
			this.leftSidePanel.Controls.Add(this.sampleTree);
			this.leftSidePanel.Controls.Add(this.descriptionPanel);
			this.leftSidePanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.leftSidePanel.Location = new System.Drawing.Point(0, 0);
			this.leftSidePanel.Name = "leftSidePanel";
			this.leftSidePanel.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.leftSidePanel.Size = new System.Drawing.Size(168, 356);
			this.leftSidePanel.TabIndex = 8;
			// 
			// sampleTree
			// 
			this.sampleTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.sampleTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sampleTree.HideSelection = false;
			this.sampleTree.Location = new System.Drawing.Point(0, 1);
			this.sampleTree.Name = "sampleTree";
			this.sampleTree.Size = new System.Drawing.Size(168, 186);
			this.sampleTree.TabIndex = 8;
			this.sampleTree.DoubleClick += new System.EventHandler(this.sampleTree_DoubleClick);
			this.sampleTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.sampleTree_AfterSelect);
			this.sampleTree.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.sampleTree_AfterExpand);
			// 
			// descriptionPanel
			// 
			this.descriptionPanel.BackColor = System.Drawing.Color.FromArgb(252, 250, 236);
			this.descriptionPanel.BorderColor = System.Drawing.Color.FromArgb(143, 169, 192);
			this.descriptionPanel.Borders = System.Windows.Forms.AnchorStyles.Top;
			this.descriptionPanel.Controls.Add(this.description);
			this.descriptionPanel.Controls.Add(this.showReport);
			this.descriptionPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.descriptionPanel.Location = new System.Drawing.Point(0, 187);
			this.descriptionPanel.Name = "descriptionPanel";
			this.descriptionPanel.Size = new System.Drawing.Size(168, 169);
			this.descriptionPanel.TabIndex = 9;
			// 
			// description
			// 
			this.description.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
				| System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.description.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.description.Location = new System.Drawing.Point(5, 4);
			this.description.Name = "description";
			this.description.Size = new System.Drawing.Size(159, 131);
			this.description.TabIndex = 2;
			this.description.Text = "Description goes here...";
			// 
			// showReport
			// 
			this.showReport.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.showReport.BackColor = System.Drawing.SystemColors.Control;
			this.showReport.Click += new System.EventHandler(this.showReport_Click);
			this.showReport.Enabled = false;
			this.showReport.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.showReport.Location = new System.Drawing.Point(68, 138);
			this.showReport.Name = "showReport";
			this.showReport.Size = new System.Drawing.Size(96, 23);
			this.showReport.TabIndex = 1;
			this.showReport.Text = "Show &Report";
			this.showReport.UseVisualStyleBackColor = false;
			// 
			// toolTip
			// 
			this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.toolTip.ToolTipTitle = "Description";
			// 
			// toolStripContainer1
			// 
			this.toolStripContainer1.ContentPanel.AutoScroll = true;
			this.toolStripContainer1.ContentPanel.Controls.Add(this.workArea);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.header);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.copyrightPanel);
			this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(1052, 472);
			this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.Size = new System.Drawing.Size(1052, 571);
			this.toolStripContainer1.TabIndex = 4;
			this.toolStripContainer1.Text = "toolStripContainer1";
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuStrip);
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.commandStrip);
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.controlCommandsStrip);
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.formatStrip);
			// 
			// copyrightPanel
			// 
			this.copyrightPanel.BackColor = System.Drawing.Color.FromArgb(214, 217, 217);
			this.copyrightPanel.BorderColor = System.Drawing.Color.FromArgb(143, 169, 192);
			this.copyrightPanel.Controls.Add(this.reportFilename);
			this.copyrightPanel.Controls.Add(this.copyright);
			this.copyrightPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.copyrightPanel.Location = new System.Drawing.Point(0, 448);
			this.copyrightPanel.Name = "copyrightPanel";
			this.copyrightPanel.Padding = new System.Windows.Forms.Padding(4, 2, 4, 2);
			this.copyrightPanel.Size = new System.Drawing.Size(1052, 24);
			this.copyrightPanel.TabIndex = 1;
			// 
			// reportFilename
			// 
			this.reportFilename.Dock = System.Windows.Forms.DockStyle.Fill;
			this.reportFilename.Location = new System.Drawing.Point(4, 2);
			this.reportFilename.Name = "reportFilename";
			this.reportFilename.Size = new System.Drawing.Size(857, 20);
			this.reportFilename.TabIndex = 1;
			this.reportFilename.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// copyright
			// 
			this.copyright.BackColor = System.Drawing.Color.Transparent;
			this.copyright.Dock = System.Windows.Forms.DockStyle.Right;
			this.copyright.Location = new System.Drawing.Point(861, 2);
			this.copyright.Name = "copyright";
			this.copyright.Size = new System.Drawing.Size(220, 20);
			this.copyright.TabIndex = 0;
			this.copyright.Text = "Copyright (c) 2006-2009, GrapeCity, inc.";
			this.copyright.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// menuStrip
			// 
			this.menuStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.fileMenu,
				this.editMenu,
				this.viewMenu,
				this.formatMenu,
				this.reportToolStripMenuItem,
				this.helpToolStripMenuItem});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(1052, 24);
			this.menuStrip.TabIndex = 5;
			this.menuStrip.Text = "menuStrip1";
			// 
			// fileMenu
			// 
			this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.fileMenuNew,
				this.fileMenuOpen,
				this.fileMenuSeparatorA,
				this.fileMenuSave,
				this.fileMenuSaveAs,
				this.fileMenuSeparatorB,
				this.fileMenuExit});
			this.fileMenu.Name = "fileMenu";
			this.fileMenu.ShortcutKeyDisplayString = "";
			this.fileMenu.Size = new System.Drawing.Size(35, 20);
			this.fileMenu.Text = "&File";
			// 
			// fileMenuNew
			// 
			this.fileMenuNew.Image = Properties.Resources.NewDocumentHS;
			this.fileMenuNew.Name = "fileMenuNew";
			this.fileMenuNew.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N;
			this.fileMenuNew.Size = new System.Drawing.Size(151, 22);
			this.fileMenuNew.Text = "&New";
			// 
			// fileMenuOpen
			// 
			this.fileMenuOpen.Image = Properties.Resources.openHS;
			this.fileMenuOpen.Name = "fileMenuOpen";
			this.fileMenuOpen.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O;
			this.fileMenuOpen.Size = new System.Drawing.Size(151, 22);
			this.fileMenuOpen.Text = "&Open";
			// 
			// fileMenuSeparatorA
			// 
			this.fileMenuSeparatorA.Name = "fileMenuSeparatorA";
			this.fileMenuSeparatorA.Size = new System.Drawing.Size(148, 6);
			// 
			// fileMenuSave
			// 
			this.fileMenuSave.Image = Properties.Resources.saveHS;
			this.fileMenuSave.Name = "fileMenuSave";
			this.fileMenuSave.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
			this.fileMenuSave.Size = new System.Drawing.Size(151, 22);
			this.fileMenuSave.Text = "&Save";
			// 
			// fileMenuSaveAs
			// 
			this.fileMenuSaveAs.Image = Properties.Resources.MoveToFolderHS;
			this.fileMenuSaveAs.Name = "fileMenuSaveAs";
			this.fileMenuSaveAs.Size = new System.Drawing.Size(151, 22);
			this.fileMenuSaveAs.Text = "Save &As...";
			// 
			// fileMenuSeparatorB
			// 
			this.fileMenuSeparatorB.Name = "fileMenuSeparatorB";
			this.fileMenuSeparatorB.Size = new System.Drawing.Size(148, 6);
			// 
			// fileMenuExit
			// 
			this.fileMenuExit.Name = "fileMenuExit";
			this.fileMenuExit.Size = new System.Drawing.Size(151, 22);
			this.fileMenuExit.Text = "E&xit";
			// 
			// editMenu
			// 
			this.editMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.editMenuUndo,
				this.editMenuRedo,
				this.editMenuSeparatorA,
				this.editMenuCut,
				this.editMenuCopy,
				this.editMenuPaste,
				this.editMenuDelete,
				this.editMenuSeparatorB,
				this.editMenuSelectAll});
			this.editMenu.Name = "editMenu";
			this.editMenu.Size = new System.Drawing.Size(37, 20);
			this.editMenu.Text = "&Edit";
			// 
			// editMenuUndo
			// 
			this.editMenuUndo.Image = Properties.Resources.Edit_UndoHS;
			this.editMenuUndo.Name = "editMenuUndo";
			this.editMenuUndo.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z;
			this.editMenuUndo.Size = new System.Drawing.Size(167, 22);
			this.editMenuUndo.Text = "&Undo";
			// 
			// editMenuRedo
			// 
			this.editMenuRedo.Image = Properties.Resources.Edit_RedoHS;
			this.editMenuRedo.Name = "editMenuRedo";
			this.editMenuRedo.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y;
			this.editMenuRedo.Size = new System.Drawing.Size(167, 22);
			this.editMenuRedo.Text = "&Redo";
			// 
			// editMenuSeparatorA
			// 
			this.editMenuSeparatorA.Name = "editMenuSeparatorA";
			this.editMenuSeparatorA.Size = new System.Drawing.Size(164, 6);
			// 
			// editMenuCut
			// 
			this.editMenuCut.Image = Properties.Resources.CutHS;
			this.editMenuCut.Name = "editMenuCut";
			this.editMenuCut.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X;
			this.editMenuCut.Size = new System.Drawing.Size(167, 22);
			this.editMenuCut.Text = "Cu&t";
			// 
			// editMenuCopy
			// 
			this.editMenuCopy.Image = Properties.Resources.CopyHS;
			this.editMenuCopy.Name = "editMenuCopy";
			this.editMenuCopy.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
			this.editMenuCopy.Size = new System.Drawing.Size(167, 22);
			this.editMenuCopy.Text = "&Copy";
			// 
			// editMenuPaste
			// 
			this.editMenuPaste.Image = Properties.Resources.PasteHS;
			this.editMenuPaste.Name = "editMenuPaste";
			this.editMenuPaste.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V;
			this.editMenuPaste.Size = new System.Drawing.Size(167, 22);
			this.editMenuPaste.Text = "&Paste";
			// 
			// editMenuDelete
			// 
			this.editMenuDelete.Image = Properties.Resources.DeleteHS;
			this.editMenuDelete.Name = "editMenuDelete";
			this.editMenuDelete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
			this.editMenuDelete.Size = new System.Drawing.Size(167, 22);
			this.editMenuDelete.Text = "&Delete";
			// 
			// editMenuSeparatorB
			// 
			this.editMenuSeparatorB.Name = "editMenuSeparatorB";
			this.editMenuSeparatorB.Size = new System.Drawing.Size(164, 6);
			// 
			// editMenuSelectAll
			// 
			this.editMenuSelectAll.Name = "editMenuSelectAll";
			this.editMenuSelectAll.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A;
			this.editMenuSelectAll.Size = new System.Drawing.Size(167, 22);
			this.editMenuSelectAll.Text = "Select &All";
			// 
			// viewMenu
			// 
			this.viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.viewMenuToolbox,
				this.viewMenuDocOutline,
				this.viewMenuReportDataExplorer,
				this.viewMenuSepA,
				this.viewMenuProperties});
			this.viewMenu.Name = "viewMenu";
			this.viewMenu.Size = new System.Drawing.Size(41, 20);
			this.viewMenu.Text = "&View";
			// 
			// viewMenuToolbox
			// 
			this.viewMenuToolbox.Name = "viewMenuToolbox";
			this.viewMenuToolbox.Size = new System.Drawing.Size(187, 22);
			this.viewMenuToolbox.Text = "&Toolbox";
			// 
			// viewMenuDocOutline
			// 
			this.viewMenuDocOutline.Image = Properties.Resources.OrgChartHS;
			this.viewMenuDocOutline.Name = "viewMenuDocOutline";
			this.viewMenuDocOutline.Size = new System.Drawing.Size(187, 22);
			this.viewMenuDocOutline.Text = "&Document Outline";
			// 
			// viewMenuReportDataExplorer
			// 
			this.viewMenuReportDataExplorer.Image = Properties.Resources.RelationshipsHS;
			this.viewMenuReportDataExplorer.Name = "viewMenuReportDataExplorer";
			this.viewMenuReportDataExplorer.Size = new System.Drawing.Size(187, 22);
			this.viewMenuReportDataExplorer.Text = "Report Data &Explorer";
			// 
			// viewMenuSepA
			// 
			this.viewMenuSepA.Name = "viewMenuSepA";
			this.viewMenuSepA.Size = new System.Drawing.Size(184, 6);
			// 
			// viewMenuProperties
			// 
			this.viewMenuProperties.Image = Properties.Resources.PropertiesHS;
			this.viewMenuProperties.Name = "viewMenuProperties";
			this.viewMenuProperties.ShortcutKeys = System.Windows.Forms.Keys.F4;
			this.viewMenuProperties.Size = new System.Drawing.Size(187, 22);
			this.viewMenuProperties.Text = "&Property Grid";
			// 
			// formatMenu
			// 
			this.formatMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.formatFGColor,
				this.formatBGColor,
				this.formatMenuSepA,
				this.fontSubMenu,
				this.justifySubMenu,
				this.formatMenuSepB,
				this.alignSubMenu,
				this.makeSameSizeToolStripMenuItem,
				this.formatMenuSepC,
				this.horizontalSpacingToolStripMenuItem,
				this.verticalSpacingToolStripMenuItem,
				this.formatMenuSepD,
				this.centerInContainerToolStripMenuItem,
				this.formatMenuSepE,
				this.orderToolStripMenuItem});
			this.formatMenu.Name = "formatMenu";
			this.formatMenu.Size = new System.Drawing.Size(53, 20);
			this.formatMenu.Text = "F&ormat";
			// 
			// formatFGColor
			// 
			this.formatFGColor.Name = "formatFGColor";
			this.formatFGColor.Size = new System.Drawing.Size(179, 22);
			this.formatFGColor.Text = "For&eground Color";
			// 
			// formatBGColor
			// 
			this.formatBGColor.Name = "formatBGColor";
			this.formatBGColor.Size = new System.Drawing.Size(179, 22);
			this.formatBGColor.Text = "Bac&kground Color";
			// 
			// formatMenuSepA
			// 
			this.formatMenuSepA.Name = "formatMenuSepA";
			this.formatMenuSepA.Size = new System.Drawing.Size(176, 6);
			// 
			// fontSubMenu
			// 
			this.fontSubMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.fontBold,
				this.fontItalic,
				this.fontUnderline});
			this.fontSubMenu.Name = "fontSubMenu";
			this.fontSubMenu.Size = new System.Drawing.Size(179, 22);
			this.fontSubMenu.Text = "&Font";
			// 
			// fontBold
			// 
			this.fontBold.Image = Properties.Resources.boldhs;
			this.fontBold.Name = "fontBold";
			this.fontBold.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B;
			this.fontBold.Size = new System.Drawing.Size(166, 22);
			this.fontBold.Text = "&Bold";
			// 
			// fontItalic
			// 
			this.fontItalic.Image = Properties.Resources.ItalicHS;
			this.fontItalic.Name = "fontItalic";
			this.fontItalic.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I;
			this.fontItalic.Size = new System.Drawing.Size(166, 22);
			this.fontItalic.Text = "&Italic";
			// 
			// fontUnderline
			// 
			this.fontUnderline.Image = Properties.Resources.underline;
			this.fontUnderline.Name = "fontUnderline";
			this.fontUnderline.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U;
			this.fontUnderline.Size = new System.Drawing.Size(166, 22);
			this.fontUnderline.Text = "&Underline";
			// 
			// justifySubMenu
			// 
			this.justifySubMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.justifyLeft,
				this.justifyCenter,
				this.justifyRight});
			this.justifySubMenu.Name = "justifySubMenu";
			this.justifySubMenu.Size = new System.Drawing.Size(179, 22);
			this.justifySubMenu.Text = "&Justify";
			// 
			// justifyLeft
			// 
			this.justifyLeft.Image = Properties.Resources.AlignTableCellMiddleLeftHS;
			this.justifyLeft.Name = "justifyLeft";
			this.justifyLeft.Size = new System.Drawing.Size(118, 22);
			this.justifyLeft.Text = "&Left";
			// 
			// justifyCenter
			// 
			this.justifyCenter.Image = Properties.Resources.AlignTableCellMiddleCenterHS;
			this.justifyCenter.Name = "justifyCenter";
			this.justifyCenter.Size = new System.Drawing.Size(118, 22);
			this.justifyCenter.Text = "&Center";
			// 
			// justifyRight
			// 
			this.justifyRight.Image = Properties.Resources.AlignTableCellMiddleRightHS;
			this.justifyRight.Name = "justifyRight";
			this.justifyRight.Size = new System.Drawing.Size(118, 22);
			this.justifyRight.Text = "&Right";
			// 
			// formatMenuSepB
			// 
			this.formatMenuSepB.Name = "formatMenuSepB";
			this.formatMenuSepB.Size = new System.Drawing.Size(176, 6);
			// 
			// alignSubMenu
			// 
			this.alignSubMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.alignLefts,
				this.alignCenters,
				this.alignRights,
				this.alignSepA,
				this.alignTops,
				this.alignMiddles,
				this.alignBottoms,
				this.alignSepB,
				this.alignToGrid});
			this.alignSubMenu.Name = "alignSubMenu";
			this.alignSubMenu.Size = new System.Drawing.Size(179, 22);
			this.alignSubMenu.Text = "&Align";
			// 
			// alignLefts
			// 
			this.alignLefts.Image = Properties.Resources.AlignObjectsLeftHS1;
			this.alignLefts.Name = "alignLefts";
			this.alignLefts.Size = new System.Drawing.Size(143, 22);
			this.alignLefts.Text = "&Lefts";
			// 
			// alignCenters
			// 
			this.alignCenters.Image = Properties.Resources.AlignObjectsCenteredHorizontalHS;
			this.alignCenters.Name = "alignCenters";
			this.alignCenters.Size = new System.Drawing.Size(143, 22);
			this.alignCenters.Text = "&Centers";
			// 
			// alignRights
			// 
			this.alignRights.Image = Properties.Resources.AlignObjectsRightHS;
			this.alignRights.Name = "alignRights";
			this.alignRights.Size = new System.Drawing.Size(143, 22);
			this.alignRights.Text = "&Rights";
			// 
			// alignSepA
			// 
			this.alignSepA.Name = "alignSepA";
			this.alignSepA.Size = new System.Drawing.Size(140, 6);
			// 
			// alignTops
			// 
			this.alignTops.Image = Properties.Resources.AlignObjectsTopHS;
			this.alignTops.Name = "alignTops";
			this.alignTops.Size = new System.Drawing.Size(143, 22);
			this.alignTops.Text = "&Tops";
			// 
			// alignMiddles
			// 
			this.alignMiddles.Image = Properties.Resources.AlignObjectsCenteredVerticalHS;
			this.alignMiddles.Name = "alignMiddles";
			this.alignMiddles.Size = new System.Drawing.Size(143, 22);
			this.alignMiddles.Text = "&Middles";
			// 
			// alignBottoms
			// 
			this.alignBottoms.Image = Properties.Resources.AlignObjectsBottomHS;
			this.alignBottoms.Name = "alignBottoms";
			this.alignBottoms.Size = new System.Drawing.Size(143, 22);
			this.alignBottoms.Text = "&Bottoms";
			// 
			// alignSepB
			// 
			this.alignSepB.Name = "alignSepB";
			this.alignSepB.Size = new System.Drawing.Size(140, 6);
			// 
			// alignToGrid
			// 
			this.alignToGrid.Image = Properties.Resources.AlignToGridHS;
			this.alignToGrid.Name = "alignToGrid";
			this.alignToGrid.Size = new System.Drawing.Size(143, 22);
			this.alignToGrid.Text = "Align to &Grid";
			// 
			// makeSameSizeToolStripMenuItem
			// 
			this.makeSameSizeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.widthToolStripMenuItem,
				this.heightToolStripMenuItem,
				this.bothToolStripMenuItem,
				this.toolStripMenuItem6,
				this.sizeToGridToolStripMenuItem});
			this.makeSameSizeToolStripMenuItem.Name = "makeSameSizeToolStripMenuItem";
			this.makeSameSizeToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
			this.makeSameSizeToolStripMenuItem.Text = "&Make Same Size";
			// 
			// widthToolStripMenuItem
			// 
			this.widthToolStripMenuItem.Name = "widthToolStripMenuItem";
			this.widthToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
			this.widthToolStripMenuItem.Text = "&Width";
			// 
			// heightToolStripMenuItem
			// 
			this.heightToolStripMenuItem.Name = "heightToolStripMenuItem";
			this.heightToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
			this.heightToolStripMenuItem.Text = "&Height";
			// 
			// bothToolStripMenuItem
			// 
			this.bothToolStripMenuItem.Name = "bothToolStripMenuItem";
			this.bothToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
			this.bothToolStripMenuItem.Text = "&Both";
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(136, 6);
			// 
			// sizeToGridToolStripMenuItem
			// 
			this.sizeToGridToolStripMenuItem.Name = "sizeToGridToolStripMenuItem";
			this.sizeToGridToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
			this.sizeToGridToolStripMenuItem.Text = "Size to &Grid";
			// 
			// formatMenuSepC
			// 
			this.formatMenuSepC.Name = "formatMenuSepC";
			this.formatMenuSepC.Size = new System.Drawing.Size(176, 6);
			// 
			// horizontalSpacingToolStripMenuItem
			// 
			this.horizontalSpacingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.makeHSpaceEqualToolStripMenuItem,
				this.increaseHSpaceToolStripMenuItem,
				this.decreaseHSpaceToolStripMenuItem,
				this.removeHSpaceToolStripMenuItem});
			this.horizontalSpacingToolStripMenuItem.Name = "horizontalSpacingToolStripMenuItem";
			this.horizontalSpacingToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
			this.horizontalSpacingToolStripMenuItem.Text = "&Horizontal Spacing";
			// 
			// makeHSpaceEqualToolStripMenuItem
			// 
			this.makeHSpaceEqualToolStripMenuItem.Name = "makeHSpaceEqualToolStripMenuItem";
			this.makeHSpaceEqualToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
			this.makeHSpaceEqualToolStripMenuItem.Text = "Make &Equal";
			// 
			// increaseHSpaceToolStripMenuItem
			// 
			this.increaseHSpaceToolStripMenuItem.Name = "increaseHSpaceToolStripMenuItem";
			this.increaseHSpaceToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
			this.increaseHSpaceToolStripMenuItem.Text = "&Increase";
			// 
			// decreaseHSpaceToolStripMenuItem
			// 
			this.decreaseHSpaceToolStripMenuItem.Name = "decreaseHSpaceToolStripMenuItem";
			this.decreaseHSpaceToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
			this.decreaseHSpaceToolStripMenuItem.Text = "&Decrease";
			// 
			// removeHSpaceToolStripMenuItem
			// 
			this.removeHSpaceToolStripMenuItem.Name = "removeHSpaceToolStripMenuItem";
			this.removeHSpaceToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
			this.removeHSpaceToolStripMenuItem.Text = "&Remove";
			// 
			// verticalSpacingToolStripMenuItem
			// 
			this.verticalSpacingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.makeVSpaceEqualToolStripMenuItem,
				this.increaseVSpaceToolStripMenuItem,
				this.decreaseVSpaceToolStripMenuItem,
				this.removeVSpaceToolStripMenuItem});
			this.verticalSpacingToolStripMenuItem.Name = "verticalSpacingToolStripMenuItem";
			this.verticalSpacingToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
			this.verticalSpacingToolStripMenuItem.Text = "&Vertical Spacing";
			// 
			// makeVSpaceEqualToolStripMenuItem
			// 
			this.makeVSpaceEqualToolStripMenuItem.Name = "makeVSpaceEqualToolStripMenuItem";
			this.makeVSpaceEqualToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
			this.makeVSpaceEqualToolStripMenuItem.Text = "Make &Equal";
			// 
			// increaseVSpaceToolStripMenuItem
			// 
			this.increaseVSpaceToolStripMenuItem.Name = "increaseVSpaceToolStripMenuItem";
			this.increaseVSpaceToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
			this.increaseVSpaceToolStripMenuItem.Text = "&Increase";
			// 
			// decreaseVSpaceToolStripMenuItem
			// 
			this.decreaseVSpaceToolStripMenuItem.Name = "decreaseVSpaceToolStripMenuItem";
			this.decreaseVSpaceToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
			this.decreaseVSpaceToolStripMenuItem.Text = "&Decrease";
			// 
			// removeVSpaceToolStripMenuItem
			// 
			this.removeVSpaceToolStripMenuItem.Name = "removeVSpaceToolStripMenuItem";
			this.removeVSpaceToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
			this.removeVSpaceToolStripMenuItem.Text = "&Remove";
			// 
			// formatMenuSepD
			// 
			this.formatMenuSepD.Name = "formatMenuSepD";
			this.formatMenuSepD.Size = new System.Drawing.Size(176, 6);
			// 
			// centerInContainerToolStripMenuItem
			// 
			this.centerInContainerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.horizontallyToolStripMenuItem,
				this.verticallyToolStripMenuItem});
			this.centerInContainerToolStripMenuItem.Name = "centerInContainerToolStripMenuItem";
			this.centerInContainerToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
			this.centerInContainerToolStripMenuItem.Text = "&Center in Container";
			// 
			// horizontallyToolStripMenuItem
			// 
			this.horizontallyToolStripMenuItem.Name = "horizontallyToolStripMenuItem";
			this.horizontallyToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
			this.horizontallyToolStripMenuItem.Text = "&Horizonally";
			// 
			// verticallyToolStripMenuItem
			// 
			this.verticallyToolStripMenuItem.Name = "verticallyToolStripMenuItem";
			this.verticallyToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
			this.verticallyToolStripMenuItem.Text = "&Vertically";
			// 
			// formatMenuSepE
			// 
			this.formatMenuSepE.Name = "formatMenuSepE";
			this.formatMenuSepE.Size = new System.Drawing.Size(176, 6);
			// 
			// orderToolStripMenuItem
			// 
			this.orderToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.bringToFrontToolStripMenuItem,
				this.sendToBackToolStripMenuItem});
			this.orderToolStripMenuItem.Name = "orderToolStripMenuItem";
			this.orderToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
			this.orderToolStripMenuItem.Text = "&Order";
			// 
			// bringToFrontToolStripMenuItem
			// 
			this.bringToFrontToolStripMenuItem.Name = "bringToFrontToolStripMenuItem";
			this.bringToFrontToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.bringToFrontToolStripMenuItem.Text = "&Bring to Front";
			// 
			// sendToBackToolStripMenuItem
			// 
			this.sendToBackToolStripMenuItem.Name = "sendToBackToolStripMenuItem";
			this.sendToBackToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.sendToBackToolStripMenuItem.Text = "&Send to Back";
			// 
			// reportToolStripMenuItem
			// 
			this.reportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.reportParametersToolStripMenuItem,
				this.reportImagesToolStripMenuItem,
				this.reportPropertiesToolStripMenuItem,
				this.toolStripMenuItem3,
				this.viewToolStripMenuItem,
				this.toolStripMenuItem4,
				this.pageHeaderToolStripMenuItem,
				this.pageFooterToolStripMenuItem});
			this.reportToolStripMenuItem.Name = "reportToolStripMenuItem";
			this.reportToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
			this.reportToolStripMenuItem.Text = "&Report";
			// 
			// reportParametersToolStripMenuItem
			// 
			this.reportParametersToolStripMenuItem.Name = "reportParametersToolStripMenuItem";
			this.reportParametersToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
			this.reportParametersToolStripMenuItem.Text = "Report &Parameters";
			// 
			// reportImagesToolStripMenuItem
			// 
			this.reportImagesToolStripMenuItem.Name = "reportImagesToolStripMenuItem";
			this.reportImagesToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
			this.reportImagesToolStripMenuItem.Text = "Embedded &Images";
			// 
			// reportPropertiesToolStripMenuItem
			// 
			this.reportPropertiesToolStripMenuItem.Name = "reportPropertiesToolStripMenuItem";
			this.reportPropertiesToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
			this.reportPropertiesToolStripMenuItem.Text = "Report P&roperties";
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(173, 6);
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.layoutToolStripMenuItem,
				this.codeToolStripMenuItem,
				this.previewToolStripMenuItem});
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
			this.viewToolStripMenuItem.Text = "&View";
			// 
			// layoutToolStripMenuItem
			// 
			this.layoutToolStripMenuItem.Name = "layoutToolStripMenuItem";
			this.layoutToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
			this.layoutToolStripMenuItem.Text = "&Layout";
			// 
			// codeToolStripMenuItem
			// 
			this.codeToolStripMenuItem.Name = "codeToolStripMenuItem";
			this.codeToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
			this.codeToolStripMenuItem.Text = "&Code";
			// 
			// previewToolStripMenuItem
			// 
			this.previewToolStripMenuItem.Name = "previewToolStripMenuItem";
			this.previewToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
			this.previewToolStripMenuItem.Text = "&Preview";
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(173, 6);
			// 
			// pageHeaderToolStripMenuItem
			// 
			this.pageHeaderToolStripMenuItem.Name = "pageHeaderToolStripMenuItem";
			this.pageHeaderToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
			this.pageHeaderToolStripMenuItem.Text = "Page &Header";
			// 
			// pageFooterToolStripMenuItem
			// 
			this.pageFooterToolStripMenuItem.Name = "pageFooterToolStripMenuItem";
			this.pageFooterToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
			this.pageFooterToolStripMenuItem.Text = "Page &Footer";
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.helpTopicsToolStripMenuItem,
				this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
			this.helpToolStripMenuItem.Text = "&Help";
			// 
			// helpTopicsToolStripMenuItem
			// 
			this.helpTopicsToolStripMenuItem.Name = "helpTopicsToolStripMenuItem";
			this.helpTopicsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.helpTopicsToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.helpTopicsToolStripMenuItem.Text = "&Help Topics";
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.aboutToolStripMenuItem.Text = "&About";
			// 
			// commandStrip
			// 
			this.commandStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.commandStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.newButton,
				this.openButton,
				this.saveButton,
				this.toolStripSeparator1,
				this.saveAsButton,
				this.toolStripSeparator2,
				this.undoButton,
				this.redoButton,
				this.toolStripSeparator3,
				this.cutButton,
				this.copyButton,
				this.pasteButton,
				this.toolStripSeparator4,
				this.reportPropertiesButton});
			this.commandStrip.Location = new System.Drawing.Point(3, 24);
			this.commandStrip.Name = "commandStrip";
			this.commandStrip.Size = new System.Drawing.Size(264, 25);
			this.commandStrip.TabIndex = 6;
			this.commandStrip.Text = "toolStrip1";
			// 
			// newButton
			// 
			this.newButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.newButton.Image = Properties.Resources.NewDocumentHS;
			this.newButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.newButton.Name = "newButton";
			this.newButton.Size = new System.Drawing.Size(23, 22);
			this.newButton.Text = "New";
			// 
			// openButton
			// 
			this.openButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.openButton.Image = Properties.Resources.openHS;
			this.openButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.openButton.Name = "openButton";
			this.openButton.Size = new System.Drawing.Size(23, 22);
			this.openButton.Text = "Open";
			// 
			// saveButton
			// 
			this.saveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.saveButton.Image = Properties.Resources.saveHS;
			this.saveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(23, 22);
			this.saveButton.Text = "Save";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// saveAsButton
			// 
			this.saveAsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.saveAsButton.Image = Properties.Resources.MoveToFolderHS;
			this.saveAsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.saveAsButton.Name = "saveAsButton";
			this.saveAsButton.Size = new System.Drawing.Size(23, 22);
			this.saveAsButton.Text = "Save As...";
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// undoButton
			// 
			this.undoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.undoButton.Image = Properties.Resources.Edit_UndoHS;
			this.undoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.undoButton.Name = "undoButton";
			this.undoButton.Size = new System.Drawing.Size(23, 22);
			this.undoButton.Text = "Undo";
			// 
			// redoButton
			// 
			this.redoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.redoButton.Image = Properties.Resources.Edit_RedoHS;
			this.redoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.redoButton.Name = "redoButton";
			this.redoButton.Size = new System.Drawing.Size(23, 22);
			this.redoButton.Text = "Redo";
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// cutButton
			// 
			this.cutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cutButton.Image = Properties.Resources.CutHS;
			this.cutButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cutButton.Name = "cutButton";
			this.cutButton.Size = new System.Drawing.Size(23, 22);
			this.cutButton.Text = "Cut";
			// 
			// copyButton
			// 
			this.copyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.copyButton.Image = Properties.Resources.CopyHS;
			this.copyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.copyButton.Name = "copyButton";
			this.copyButton.Size = new System.Drawing.Size(23, 22);
			this.copyButton.Text = "Copy";
			// 
			// pasteButton
			// 
			this.pasteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.pasteButton.Image = Properties.Resources.PasteHS;
			this.pasteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.pasteButton.Name = "pasteButton";
			this.pasteButton.Size = new System.Drawing.Size(23, 22);
			this.pasteButton.Text = "Paste";
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// reportPropertiesButton
			// 
			this.reportPropertiesButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.reportPropertiesButton.Image = Properties.Resources.PropertiesHS;
			this.reportPropertiesButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.reportPropertiesButton.Name = "reportPropertiesButton";
			this.reportPropertiesButton.Size = new System.Drawing.Size(23, 22);
			this.reportPropertiesButton.Text = "Report Properties";
			// 
			// controlCommandsStrip
			// 
			this.controlCommandsStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.controlCommandsStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.alignmentToolStripDropDownButton,
				this.toolStripSeparator6,
				this.sizeToControlWidthButton,
				this.sizeToControlHeightButton,
				this.sizeToControlButton,
				this.sizeToGridButton,
				this.increaseHSpaceButton,
				this.decreaseHSpaceButton,
				this.removeHSpaceButton,
				this.makeVSpaceEqualButton,
				this.increaseVSpaceButton,
				this.decreaseVSpaceButton,
				this.removeVSpaceButton,
				this.centerHorizontal,
				this.centerVertical,
				this.bringToFrontButton,
				this.sendToBackButton});
			this.controlCommandsStrip.Location = new System.Drawing.Point(3, 49);
			this.controlCommandsStrip.Name = "controlCommandsStrip";
			this.controlCommandsStrip.Size = new System.Drawing.Size(390, 25);
			this.controlCommandsStrip.TabIndex = 8;
			this.controlCommandsStrip.Text = "toolStrip1";
			// 
			// alignmentToolStripDropDownButton
			// 
			this.alignmentToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.alignmentToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.alignLeftsToolStripMenuItem,
				this.alignCentersToolStripMenuItem,
				this.alignRightsToolStripMenuItem,
				this.toolStripMenuItem1,
				this.alignTopsToolStripMenuItem,
				this.alignMiddlesToolStripMenuItem,
				this.alignBottomsToolStripMenuItem,
				this.toolStripMenuItem2,
				this.alignToGridToolStripMenuItem});
			this.alignmentToolStripDropDownButton.Image = Properties.Resources.AlignObjectsLeftHS;
			this.alignmentToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.alignmentToolStripDropDownButton.Name = "alignmentToolStripDropDownButton";
			this.alignmentToolStripDropDownButton.Size = new System.Drawing.Size(29, 22);
			this.alignmentToolStripDropDownButton.Text = "Control Alignment";
			// 
			// alignLeftsToolStripMenuItem
			// 
			this.alignLeftsToolStripMenuItem.Image = Properties.Resources.AlignObjectsLeftHS;
			this.alignLeftsToolStripMenuItem.Name = "alignLeftsToolStripMenuItem";
			this.alignLeftsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.alignLeftsToolStripMenuItem.Text = "Align Lefts";
			// 
			// alignCentersToolStripMenuItem
			// 
			this.alignCentersToolStripMenuItem.Image = Properties.Resources.AlignObjectsCenteredHorizontalHS;
			this.alignCentersToolStripMenuItem.Name = "alignCentersToolStripMenuItem";
			this.alignCentersToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.alignCentersToolStripMenuItem.Text = "Align Centers";
			// 
			// alignRightsToolStripMenuItem
			// 
			this.alignRightsToolStripMenuItem.Image = Properties.Resources.AlignObjectsRightHS;
			this.alignRightsToolStripMenuItem.Name = "alignRightsToolStripMenuItem";
			this.alignRightsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.alignRightsToolStripMenuItem.Text = "Align Rights";
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(147, 6);
			// 
			// alignTopsToolStripMenuItem
			// 
			this.alignTopsToolStripMenuItem.Image = Properties.Resources.AlignObjectsTopHS;
			this.alignTopsToolStripMenuItem.Name = "alignTopsToolStripMenuItem";
			this.alignTopsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.alignTopsToolStripMenuItem.Text = "Align Tops";
			// 
			// alignMiddlesToolStripMenuItem
			// 
			this.alignMiddlesToolStripMenuItem.Image = Properties.Resources.AlignObjectsCenteredVerticalHS;
			this.alignMiddlesToolStripMenuItem.Name = "alignMiddlesToolStripMenuItem";
			this.alignMiddlesToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.alignMiddlesToolStripMenuItem.Text = "Align Middles";
			// 
			// alignBottomsToolStripMenuItem
			// 
			this.alignBottomsToolStripMenuItem.Image = Properties.Resources.AlignObjectsBottomHS;
			this.alignBottomsToolStripMenuItem.Name = "alignBottomsToolStripMenuItem";
			this.alignBottomsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.alignBottomsToolStripMenuItem.Text = "Align Bottoms";
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(147, 6);
			// 
			// alignToGridToolStripMenuItem
			// 
			this.alignToGridToolStripMenuItem.Image = Properties.Resources.AlignToGridHS;
			this.alignToGridToolStripMenuItem.Name = "alignToGridToolStripMenuItem";
			this.alignToGridToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.alignToGridToolStripMenuItem.Text = "Align to Grid";
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
			// 
			// sizeToControlWidthButton
			// 
			this.sizeToControlWidthButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.sizeToControlWidthButton.Image = ((System.Drawing.Image)(resources.GetObject("sizeToControlWidthButton.Image")));
			this.sizeToControlWidthButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.sizeToControlWidthButton.Name = "sizeToControlWidthButton";
			this.sizeToControlWidthButton.Size = new System.Drawing.Size(23, 22);
			this.sizeToControlWidthButton.Text = "Size To Control Width";
			// 
			// sizeToControlHeightButton
			// 
			this.sizeToControlHeightButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.sizeToControlHeightButton.Image = ((System.Drawing.Image)(resources.GetObject("sizeToControlHeightButton.Image")));
			this.sizeToControlHeightButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.sizeToControlHeightButton.Name = "sizeToControlHeightButton";
			this.sizeToControlHeightButton.Size = new System.Drawing.Size(23, 22);
			this.sizeToControlHeightButton.Text = "Size To Control Height";
			// 
			// sizeToControlButton
			// 
			this.sizeToControlButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.sizeToControlButton.Image = ((System.Drawing.Image)(resources.GetObject("sizeToControlButton.Image")));
			this.sizeToControlButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.sizeToControlButton.Name = "sizeToControlButton";
			this.sizeToControlButton.Size = new System.Drawing.Size(23, 22);
			this.sizeToControlButton.Text = "Size To Control";
			// 
			// sizeToGridButton
			// 
			this.sizeToGridButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.sizeToGridButton.Image = ((System.Drawing.Image)(resources.GetObject("sizeToGridButton.Image")));
			this.sizeToGridButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.sizeToGridButton.Name = "sizeToGridButton";
			this.sizeToGridButton.Size = new System.Drawing.Size(23, 22);
			this.sizeToGridButton.Text = "Size To Grid";
			// 
			// increaseHSpaceButton
			// 
			this.increaseHSpaceButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.increaseHSpaceButton.Image = ((System.Drawing.Image)(resources.GetObject("increaseHSpaceButton.Image")));
			this.increaseHSpaceButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.increaseHSpaceButton.Name = "increaseHSpaceButton";
			this.increaseHSpaceButton.Size = new System.Drawing.Size(23, 22);
			this.increaseHSpaceButton.Text = "Increase Horizontal Spacing";
			// 
			// decreaseHSpaceButton
			// 
			this.decreaseHSpaceButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.decreaseHSpaceButton.Image = ((System.Drawing.Image)(resources.GetObject("decreaseHSpaceButton.Image")));
			this.decreaseHSpaceButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.decreaseHSpaceButton.Name = "decreaseHSpaceButton";
			this.decreaseHSpaceButton.Size = new System.Drawing.Size(23, 22);
			this.decreaseHSpaceButton.Text = "Decrease Horizontal Spacing";
			// 
			// removeHSpaceButton
			// 
			this.removeHSpaceButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.removeHSpaceButton.Image = ((System.Drawing.Image)(resources.GetObject("removeHSpaceButton.Image")));
			this.removeHSpaceButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.removeHSpaceButton.Name = "removeHSpaceButton";
			this.removeHSpaceButton.Size = new System.Drawing.Size(23, 22);
			this.removeHSpaceButton.Text = "Remove Horizontal Spacing";
			// 
			// makeVSpaceEqualButton
			// 
			this.makeVSpaceEqualButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.makeVSpaceEqualButton.Image = ((System.Drawing.Image)(resources.GetObject("makeVSpaceEqualButton.Image")));
			this.makeVSpaceEqualButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.makeVSpaceEqualButton.Name = "makeVSpaceEqualButton";
			this.makeVSpaceEqualButton.Size = new System.Drawing.Size(23, 22);
			this.makeVSpaceEqualButton.Text = "toolStripButton1";
			// 
			// increaseVSpaceButton
			// 
			this.increaseVSpaceButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.increaseVSpaceButton.Image = ((System.Drawing.Image)(resources.GetObject("increaseVSpaceButton.Image")));
			this.increaseVSpaceButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.increaseVSpaceButton.Name = "increaseVSpaceButton";
			this.increaseVSpaceButton.Size = new System.Drawing.Size(23, 22);
			this.increaseVSpaceButton.Text = "toolStripButton2";
			// 
			// decreaseVSpaceButton
			// 
			this.decreaseVSpaceButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.decreaseVSpaceButton.Image = ((System.Drawing.Image)(resources.GetObject("decreaseVSpaceButton.Image")));
			this.decreaseVSpaceButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.decreaseVSpaceButton.Name = "decreaseVSpaceButton";
			this.decreaseVSpaceButton.Size = new System.Drawing.Size(23, 22);
			this.decreaseVSpaceButton.Text = "toolStripButton3";
			// 
			// removeVSpaceButton
			// 
			this.removeVSpaceButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.removeVSpaceButton.Image = ((System.Drawing.Image)(resources.GetObject("removeVSpaceButton.Image")));
			this.removeVSpaceButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.removeVSpaceButton.Name = "removeVSpaceButton";
			this.removeVSpaceButton.Size = new System.Drawing.Size(23, 22);
			this.removeVSpaceButton.Text = "toolStripButton4";
			// 
			// centerHorizontal
			// 
			this.centerHorizontal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.centerHorizontal.Image = ((System.Drawing.Image)(resources.GetObject("centerHorizontal.Image")));
			this.centerHorizontal.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.centerHorizontal.Name = "centerHorizontal";
			this.centerHorizontal.Size = new System.Drawing.Size(23, 22);
			this.centerHorizontal.Text = "toolStripButton1";
			// 
			// centerVertical
			// 
			this.centerVertical.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.centerVertical.Image = ((System.Drawing.Image)(resources.GetObject("centerVertical.Image")));
			this.centerVertical.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.centerVertical.Name = "centerVertical";
			this.centerVertical.Size = new System.Drawing.Size(23, 22);
			this.centerVertical.Text = "toolStripButton2";
			// 
			// bringToFrontButton
			// 
			this.bringToFrontButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bringToFrontButton.Image = ((System.Drawing.Image)(resources.GetObject("bringToFrontButton.Image")));
			this.bringToFrontButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bringToFrontButton.Name = "bringToFrontButton";
			this.bringToFrontButton.Size = new System.Drawing.Size(23, 22);
			this.bringToFrontButton.Text = "toolStripButton1";
			// 
			// sendToBackButton
			// 
			this.sendToBackButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.sendToBackButton.Image = ((System.Drawing.Image)(resources.GetObject("sendToBackButton.Image")));
			this.sendToBackButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.sendToBackButton.Name = "sendToBackButton";
			this.sendToBackButton.Size = new System.Drawing.Size(23, 22);
			this.sendToBackButton.Text = "toolStripButton2";
			// 
			// formatStrip
			// 
			this.formatStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.formatStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.borderStyle,
				this.borderWidth,
				this.borderColor,
				this.borderToolStripDropDownButton,
				this.toolStripSeparator5,
				this.fontName,
				this.fontSize,
				this.boldButton,
				this.italicButton,
				this.underlineButton,
				this.fontColorButton,
				this.fontBackgroundButton,
				this.alignLeftButton,
				this.alignCenterButton,
				this.alignRightButton});
			this.formatStrip.Location = new System.Drawing.Point(3, 74);
			this.formatStrip.Name = "formatStrip";
			this.formatStrip.Size = new System.Drawing.Size(752, 25);
			this.formatStrip.TabIndex = 7;
			this.formatStrip.Text = "toolStrip1";
			// 
			// borderStyle
			// 
			this.borderStyle.Items.AddRange(new object[] {
				"None",
				"Solid",
				"Dotted",
				"Dashed",
				"Double",
				"Groove",
				"Ridge",
				"Inset",
				"Window Inset",
				"Outset",
				""});
			this.borderStyle.Name = "borderStyle";
			this.borderStyle.Size = new System.Drawing.Size(121, 25);
			this.borderStyle.Text = "Solid";
			// 
			// borderWidth
			// 
			this.borderWidth.Items.AddRange(new object[] {
				"¼ pt",
				"½ pt",
				"¾ pt",
				"1 pt",
				"1½ pt",
				"2¼ pt",
				"3 pt",
				"4½ pt",
				"6 pt"});
			this.borderWidth.Name = "borderWidth";
			this.borderWidth.Size = new System.Drawing.Size(75, 25);
			this.borderWidth.Text = "1 pt";
			// 
			// borderColor
			// 
			this.borderColor.Items.AddRange(new object[] {
				"Black",
				"White",
				"Red",
				"Yellow",
				"Green",
				"Blue"});
			this.borderColor.Name = "borderColor";
			this.borderColor.Size = new System.Drawing.Size(121, 25);
			this.borderColor.Text = "Black";
			// 
			// borderToolStripDropDownButton
			// 
			this.borderToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.borderToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.outsideBordersToolStripMenuItem,
				this.noBordersToolStripMenuItem,
				this.topBorderToolStripMenuItem,
				this.bottomBorderToolStripMenuItem,
				this.leftBorderToolStripMenuItem,
				this.rightBorderToolStripMenuItem});
			this.borderToolStripDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("borderToolStripDropDownButton.Image")));
			this.borderToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.borderToolStripDropDownButton.Name = "borderToolStripDropDownButton";
			this.borderToolStripDropDownButton.Size = new System.Drawing.Size(29, 22);
			this.borderToolStripDropDownButton.Text = "Borders";
			// 
			// outsideBordersToolStripMenuItem
			// 
			this.outsideBordersToolStripMenuItem.Name = "outsideBordersToolStripMenuItem";
			this.outsideBordersToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
			this.outsideBordersToolStripMenuItem.Text = "Outside Borders";
			// 
			// noBordersToolStripMenuItem
			// 
			this.noBordersToolStripMenuItem.Name = "noBordersToolStripMenuItem";
			this.noBordersToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
			this.noBordersToolStripMenuItem.Text = "No Borders";
			// 
			// topBorderToolStripMenuItem
			// 
			this.topBorderToolStripMenuItem.Name = "topBorderToolStripMenuItem";
			this.topBorderToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
			this.topBorderToolStripMenuItem.Text = "Top Border";
			// 
			// bottomBorderToolStripMenuItem
			// 
			this.bottomBorderToolStripMenuItem.Name = "bottomBorderToolStripMenuItem";
			this.bottomBorderToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
			this.bottomBorderToolStripMenuItem.Text = "Bottom Border";
			// 
			// leftBorderToolStripMenuItem
			// 
			this.leftBorderToolStripMenuItem.Name = "leftBorderToolStripMenuItem";
			this.leftBorderToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
			this.leftBorderToolStripMenuItem.Text = "Left Border";
			// 
			// rightBorderToolStripMenuItem
			// 
			this.rightBorderToolStripMenuItem.Name = "rightBorderToolStripMenuItem";
			this.rightBorderToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
			this.rightBorderToolStripMenuItem.Text = "Right Border";
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
			// 
			// fontName
			// 
			this.fontName.Name = "fontName";
			this.fontName.Size = new System.Drawing.Size(121, 25);
			this.fontName.Text = "Arial";
			// 
			// fontSize
			// 
			this.fontSize.Items.AddRange(new object[] {
				"8pt",
				"9pt",
				"10pt",
				"11pt",
				"12pt",
				"14pt",
				"16pt",
				"18pt",
				"20pt",
				"22pt",
				"24pt",
				"26pt",
				"28pt",
				"36pt",
				"48pt",
				"72pt"});
			this.fontSize.Name = "fontSize";
			this.fontSize.Size = new System.Drawing.Size(75, 25);
			this.fontSize.Text = "10pt";
			// 
			// boldButton
			// 
			this.boldButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.boldButton.Image = Properties.Resources.boldhs;
			this.boldButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.boldButton.Name = "boldButton";
			this.boldButton.Size = new System.Drawing.Size(23, 22);
			this.boldButton.Text = "Bold";
			// 
			// italicButton
			// 
			this.italicButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.italicButton.Image = Properties.Resources.ItalicHS;
			this.italicButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.italicButton.Name = "italicButton";
			this.italicButton.Size = new System.Drawing.Size(23, 22);
			this.italicButton.Text = "Italic";
			// 
			// underlineButton
			// 
			this.underlineButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.underlineButton.Image = Properties.Resources.underline;
			this.underlineButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.underlineButton.Name = "underlineButton";
			this.underlineButton.Size = new System.Drawing.Size(23, 22);
			this.underlineButton.Text = "Underline";
			// 
			// fontColorButton
			// 
			this.fontColorButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.fontColorButton.Image = Properties.Resources.Color_fontHS;
			this.fontColorButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.fontColorButton.Name = "fontColorButton";
			this.fontColorButton.Size = new System.Drawing.Size(23, 22);
			this.fontColorButton.Text = "Fore Color";
			// 
			// fontBackgroundButton
			// 
			this.fontBackgroundButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.fontBackgroundButton.Image = Properties.Resources.ColorHS;
			this.fontBackgroundButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.fontBackgroundButton.Name = "fontBackgroundButton";
			this.fontBackgroundButton.Size = new System.Drawing.Size(23, 22);
			this.fontBackgroundButton.Text = "Back Color";
			// 
			// alignLeftButton
			// 
			this.alignLeftButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.alignLeftButton.Image = Properties.Resources.AlignTableCellMiddleLeftHS;
			this.alignLeftButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.alignLeftButton.Name = "alignLeftButton";
			this.alignLeftButton.Size = new System.Drawing.Size(23, 22);
			this.alignLeftButton.Text = "Align Left";
			// 
			// alignCenterButton
			// 
			this.alignCenterButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.alignCenterButton.Image = ((System.Drawing.Image)(resources.GetObject("alignCenterButton.Image")));
			this.alignCenterButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.alignCenterButton.Name = "alignCenterButton";
			this.alignCenterButton.Size = new System.Drawing.Size(23, 22);
			this.alignCenterButton.Text = "Align Center";
			// 
			// alignRightButton
			// 
			this.alignRightButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.alignRightButton.Image = ((System.Drawing.Image)(resources.GetObject("alignRightButton.Image")));
			this.alignRightButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.alignRightButton.Name = "alignRightButton";
			this.alignRightButton.Size = new System.Drawing.Size(23, 22);
			this.alignRightButton.Text = "Align Right";
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1052, 571);
			this.Controls.Add(this.toolStripContainer1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.Text = "Data Dynamics Reports Sample Gallery";
			this.header.ResumeLayout(false);
			this.header.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.popupSplitter1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.headerLogo)).EndInit();
			this.workArea.ResumeLayout(false);
			this.designerPanel.ResumeLayout(false);
			this.leftSidePanel.ResumeLayout(false);
			this.descriptionPanel.ResumeLayout(false);
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.copyrightPanel.ResumeLayout(false);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.commandStrip.ResumeLayout(false);
			this.commandStrip.PerformLayout();
			this.controlCommandsStrip.ResumeLayout(false);
			this.controlCommandsStrip.PerformLayout();
			this.formatStrip.ResumeLayout(false);
			this.formatStrip.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            CreateToolStrips();
			ToggleToolStripPanels();
			UpdateDescription(null);
			aboutReports.Text = Constants.AboutReports;

            string xmlFile = LoadSampleXml();
            TreeViewLoader loader = new TreeViewLoader();
            loader.GetTreeNodeList(xmlFile, sampleTree);
        }

        private static string LoadSampleXml()
        {
            Assembly assem = typeof(SetupSettings).Assembly;
            using (Stream stream = assem.GetManifestResourceStream(typeof(TreeViewLoader), "Samples.xml"))
            {
                if (null == stream)
                {
                    throw new InvalidOperationException("The sample data could not be found, the executable could be corrupted");
                }
                using (StreamReader reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

		private void sampleTree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			TreeNode node = e.Node;
			this.UpdateDescription(node);
			this.UpdateSample(node);
		}

		/// <summary>
		/// Updates the description area.
		/// </summary>
		/// <param name="node"></param>
		private void UpdateDescription(TreeNode node)
		{
			string description = "";
			if (node is IDescriptionProvider)
			{
				IDescriptionProvider provider = (IDescriptionProvider) node;
				description = provider.Description.Trim().Replace("\n", " ").Replace("\r", "");
			}
			else
			{
				description = Constants.DescriptionAreaDescription;
			}

			this.description.Text = description;

			this.toolTip.SetToolTip(this.description, Utils.WordWrapText(description, 45));
		}

		/// <summary>
		/// Updates the selected sample with respect to the node
		/// </summary>
		private void UpdateSample(TreeNode node)
		{
			if (node is ISampleProvider)
			{
				ISampleProvider sampleProvider = (ISampleProvider) node;
				if (this.currentlyViewing != sampleProvider.Sample)
				{
					if (sampleProvider.Sample is Xml.CodeSample)
					{
						this.showReport.Text = Constants.OpenSolution;
					}
					else
					{
						this.showReport.Text = Constants.ShowReport;
					}
					this.showReport.Enabled = true;
					this.currentlyViewing = sampleProvider.Sample;

					this.reportFilename.Text = SampleLocator.GetReport(sampleProvider.Sample).FullName;
				}
			}
			else
			{
				// set defaults
				this.showReport.Enabled = false;
				this.currentlyViewing = null;

				this.reportFilename.Text = string.Empty;
			}
		}

		/// <summary>
		/// Load the appropriate sample.
		/// </summary>
		/// <param name="sample">The sample to load.</param>
		private void LoadSample(Xml.Sample sample)
		{
			Xml.CodeSample codeSample = sample as Xml.CodeSample;
			Xml.ReportSample reportSample = sample as Xml.ReportSample;
			if (null != codeSample)
			{
				this.LoadCodeSample(codeSample);
			}
			else if (null != reportSample)
			{
				this.LoadReportSample(reportSample);
			}
		}

		/// <summary>
		/// Loads the specified sample into the designer.
		/// </summary>
		/// <param name="sample"></param>
		private void LoadReportSample(Xml.ReportSample sample)
		{
			try
			{
				FileInfo file = SampleLocator.GetReport(sample);
				this.designer.LoadReport(file);
			}
			catch(FileNotFoundException)
			{
				MessageBoxOptions options = 0;
				if (Utils.IsRightToLeft(this))
				{
					options |= MessageBoxOptions.RtlReading;
				}
                MessageBox.Show(Constants.ReportNotFound, Properties.Resources.LibraryTitle,
					MessageBoxButtons.OK, MessageBoxIcon.Error,
					MessageBoxDefaultButton.Button1, options);
			}
		}

		/// <summary>
		/// Loads the specified sample into the appropriate IDE.
		/// </summary>
		/// <param name="sample">The sample to load.</param>
		private void LoadCodeSample(Xml.CodeSample sample)
		{
			try
			{
				FileInfo file = SampleLocator.GetCodeSample(sample);

				System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(file.FullName);
				startInfo.UseShellExecute = true;
				startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;

				System.Diagnostics.Process.Start(startInfo);
			}
			catch(FileNotFoundException)
			{
				MessageBoxOptions options = 0;
				if (Utils.IsRightToLeft(this))
				{
					options |= MessageBoxOptions.RtlReading;
				}
                MessageBox.Show(Properties.Resources.SolutionNotFound, Properties.Resources.LibraryTitle,
					MessageBoxButtons.OK, MessageBoxIcon.Error,
					MessageBoxDefaultButton.Button1, options);
			}
		}

		private void sampleTree_AfterExpand(object sender, TreeViewEventArgs e)
		{
			this.UpdateSample(e.Node);
			this.UpdateDescription(e.Node);
		}

		private void showReport_Click(object sender, EventArgs e)
		{
			this.LoadSample(this.currentlyViewing);
		}

		private void sampleTree_DoubleClick(object sender, EventArgs e)
		{
			Point pt = MousePosition;
			pt = this.sampleTree.PointToClient(pt);
			TreeNode node = this.sampleTree.GetNodeAt(pt);
			ISampleProvider provider = node as ISampleProvider;
			if (null != provider)
			{
				this.UpdateSample(node);
				this.LoadSample(provider.Sample);
			}
		}

		private void description_SizeChanged(object sender, EventArgs e)
		{
			this.descriptionPanel.Height = this.description.Height + 16;
		}

		private void descriptionPanel_SizeChanged(object sender, EventArgs e)
		{
			Point pt = new Point();
			pt.Y = this.descriptionPanel.Height - this.showReport.Height - 8;
			pt.X = this.descriptionPanel.Width - this.showReport.Width - 20;
			this.showReport.Location = pt;

			this.description.Width = this.showReport.Left - this.description.Left - 20;
		}

		/// <summary>
		/// Handles painting the header.
		/// </summary>
		private void header_Paint(object sender, PaintEventArgs e)
		{
			using (Brush brush = new SolidBrush(this.header.BackColor))
			{
				e.Graphics.FillRectangle(brush, e.ClipRectangle);
			}
			e.Graphics.DrawImageUnscaled(this.header.BackgroundImage, 0, 0);
		}

		private void toggleToolbars_Click(object sender, EventArgs e)
		{
			this.ToggleToolStripPanels();
		}

		#region Commanding
		private void CreateToolStrips()
		{
			Commands.SimpleCommand createNewCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.FileNew);
			createNewCommand.AddToolStripItem(this.fileMenuNew);
			createNewCommand.AddToolStripItem(this.newButton);

			Commands.SimpleCommand createOpenCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.FileOpen);
			createOpenCommand.AddToolStripItem(this.fileMenuOpen);
			createOpenCommand.AddToolStripItem(this.openButton);

			Commands.SimpleCommand createSaveCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.Save);
			createSaveCommand.AddToolStripItem(this.fileMenuSave);
			createSaveCommand.AddToolStripItem(this.saveButton);

			Commands.SimpleCommand createSaveAsCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.SaveAs);
			createSaveAsCommand.AddToolStripItem(this.fileMenuSaveAs);
			createSaveAsCommand.AddToolStripItem(this.saveAsButton);

			Commands.SimpleCommand createExitCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.Exit);
			createExitCommand.AddToolStripItem(this.fileMenuExit);

			Commands.SimpleCommand createUndoCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.Undo);
			createUndoCommand.AddToolStripItem(this.editMenuUndo);
			createUndoCommand.AddToolStripItem(this.undoButton);

			Commands.SimpleCommand createRedoCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.Redo);
			createRedoCommand.AddToolStripItem(this.editMenuRedo);
			createRedoCommand.AddToolStripItem(this.redoButton);

			Commands.SimpleCommand createCutCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.Cut);
			createCutCommand.AddToolStripItem(this.editMenuCut);
			createCutCommand.AddToolStripItem(this.cutButton);

			Commands.SimpleCommand createCopyCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.Copy);
			createCopyCommand.AddToolStripItem(this.editMenuCopy);
			createCopyCommand.AddToolStripItem(this.copyButton);

			Commands.SimpleCommand createPasteCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.Paste);
			createPasteCommand.AddToolStripItem(this.editMenuPaste);
			createPasteCommand.AddToolStripItem(this.pasteButton);

			Commands.SimpleCommand createDeleteCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.Delete);
			createDeleteCommand.AddToolStripItem(this.editMenuDelete);

			Commands.SimpleCommand createSelectAllCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.SelectAll);
			createSelectAllCommand.AddToolStripItem(this.editMenuSelectAll);

			Commands.SimpleCommand createToolboxCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.Toolbox);
			createToolboxCommand.AddToolStripItem(this.viewMenuToolbox);

			Commands.SimpleCommand createDocumentOutlineCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.DocumentOutline);
			createDocumentOutlineCommand.AddToolStripItem(this.viewMenuDocOutline);

			Commands.SimpleCommand createDataWindowCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.DataWindow);
			createDataWindowCommand.AddToolStripItem(this.viewMenuReportDataExplorer);

			Commands.SimpleCommand createPropertyWindowCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.PropertiesWindow);
			createPropertyWindowCommand.AddToolStripItem(this.viewMenuProperties);

			// Configure text formatting
			foreach (FontFamily ff in FontFamily.Families)
			{
				this.fontName.Items.Add(ff.Name);
			}

			Commands.SimpleCommand createFontBoldCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.Bold);
			createFontBoldCommand.AddToolStripItem(this.fontBold);
			createFontBoldCommand.AddToolStripItem(this.boldButton);

			Commands.SimpleCommand createFontItalicCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.Italic);
			createFontItalicCommand.AddToolStripItem(this.fontItalic);
			createFontItalicCommand.AddToolStripItem(this.italicButton);

			Commands.SimpleCommand createFontUnderlineCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.Underline);
			createFontUnderlineCommand.AddToolStripItem(this.fontUnderline);
			createFontUnderlineCommand.AddToolStripItem(this.underlineButton);

			Commands.SimpleCommand createForeColorCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.ForeColor);
			createForeColorCommand.AddToolStripItem(this.formatFGColor);
			createForeColorCommand.AddToolStripItem(this.fontColorButton);

			Commands.SimpleCommand createBackColorCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.BackColor);
			createBackColorCommand.AddToolStripItem(this.formatBGColor);
			createBackColorCommand.AddToolStripItem(this.fontBackgroundButton);

			Commands.SimpleCommand createJustifyLeftCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.JustifyLeft);
			createJustifyLeftCommand.AddToolStripItem(this.justifyLeft);
			createJustifyLeftCommand.AddToolStripItem(this.alignLeftButton);

			Commands.SimpleCommand createJustifyCenterCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.JustifyCenter);
			createJustifyCenterCommand.AddToolStripItem(this.justifyCenter);
			createJustifyCenterCommand.AddToolStripItem(this.alignCenterButton);

			Commands.SimpleCommand createJustifyRightCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.JustifyRight);
			createJustifyRightCommand.AddToolStripItem(this.justifyRight);
			createJustifyRightCommand.AddToolStripItem(this.alignRightButton);

			Commands.SimpleComboBoxCommand createFontSizeCommand = new Commands.SimpleComboBoxCommand(this.designer, this.designer.Actions.FontSize);
			createFontSizeCommand.AddToolStripItem(this.fontSize);

			Commands.SimpleComboBoxCommand createFontNameCommand = new Commands.SimpleComboBoxCommand(this.designer, this.designer.Actions.FontName);
			createFontNameCommand.AddToolStripItem(this.fontName);

			Commands.BorderCommand createOutsideBorderCommand = new Commands.BorderCommand(this.designer, this.designer.Actions.OutsideBorder, this.borderStyle, this.borderWidth, this.borderColor);
			createOutsideBorderCommand.AddToolStripItem(this.outsideBordersToolStripMenuItem);

			Commands.BorderCommand createTopBorderCommand = new Commands.BorderCommand(this.designer, this.designer.Actions.TopBorder, this.borderStyle, this.borderWidth, this.borderColor);
			createTopBorderCommand.AddToolStripItem(this.topBorderToolStripMenuItem);

			Commands.BorderCommand createRightBorderCommand = new Commands.BorderCommand(this.designer, this.designer.Actions.RightBorder, this.borderStyle, this.borderWidth, this.borderColor);
			createRightBorderCommand.AddToolStripItem(this.rightBorderToolStripMenuItem);

			Commands.BorderCommand createBottomBorderCommand = new Commands.BorderCommand(this.designer, this.designer.Actions.BottomBorder, this.borderStyle, this.borderWidth, this.borderColor);
			createBottomBorderCommand.AddToolStripItem(this.bottomBorderToolStripMenuItem);

			Commands.BorderCommand createLeftBorderCommand = new Commands.BorderCommand(this.designer, this.designer.Actions.LeftBorder, this.borderStyle, this.borderWidth, this.borderColor);
			createLeftBorderCommand.AddToolStripItem(this.leftBorderToolStripMenuItem);

			Commands.BorderCommand createNoBorderCommand = new Commands.BorderCommand(this.designer, this.designer.Actions.NoBorder, this.borderStyle, this.borderWidth, this.borderColor);
			createNoBorderCommand.AddToolStripItem(this.noBordersToolStripMenuItem);

			Commands.SimpleCommand createAlignLeftCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.AlignLeft);
			createAlignLeftCommand.AddToolStripItem(this.alignLefts);
			createAlignLeftCommand.AddToolStripItem(this.alignLeftsToolStripMenuItem);

			Commands.SimpleCommand createAlignVerticalCentersCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.AlignVerticalCenters);
			createAlignVerticalCentersCommand.AddToolStripItem(this.alignCenters);
			createAlignVerticalCentersCommand.AddToolStripItem(this.alignCentersToolStripMenuItem);

			Commands.SimpleCommand createAlignRightCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.AlignRight);
			createAlignRightCommand.AddToolStripItem(this.alignRights);
			createAlignRightCommand.AddToolStripItem(this.alignRightsToolStripMenuItem);

			Commands.SimpleCommand createAlignTopCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.AlignTop);
			createAlignTopCommand.AddToolStripItem(this.alignTops);
			createAlignTopCommand.AddToolStripItem(this.alignTopsToolStripMenuItem);

			Commands.SimpleCommand createAlignHorizontalCentersCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.AlignHorizontalCenters);
			createAlignHorizontalCentersCommand.AddToolStripItem(this.alignMiddles);
			createAlignHorizontalCentersCommand.AddToolStripItem(this.alignMiddlesToolStripMenuItem);

			Commands.SimpleCommand createAlignBottomCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.AlignBottom);
			createAlignBottomCommand.AddToolStripItem(this.alignBottoms);
			createAlignBottomCommand.AddToolStripItem(this.alignBottomsToolStripMenuItem);

			Commands.SimpleCommand createAlignToGridCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.AlignToGrid);
			createAlignToGridCommand.AddToolStripItem(this.alignToGrid);
			createAlignToGridCommand.AddToolStripItem(this.alignToGridToolStripMenuItem);

			Commands.SimpleCommand createCenterHorizontallyCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.CenterHorizontally);
			createCenterHorizontallyCommand.AddToolStripItem(this.horizontallyToolStripMenuItem);
			createCenterHorizontallyCommand.AddToolStripItem(this.centerHorizontal);

			Commands.SimpleCommand createCenterVerticallyCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.CenterVertically);
			createCenterVerticallyCommand.AddToolStripItem(this.verticallyToolStripMenuItem);
			createCenterVerticallyCommand.AddToolStripItem(this.centerVertical);

			Commands.SimpleCommand createSizeToControlWidthCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.SizeToControlWidth);
			createSizeToControlWidthCommand.AddToolStripItem(this.widthToolStripMenuItem);
			createSizeToControlWidthCommand.AddToolStripItem(this.sizeToControlWidthButton);

			Commands.SimpleCommand createSizeToControlHeightCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.SizeToControlHeight);
			createSizeToControlHeightCommand.AddToolStripItem(this.heightToolStripMenuItem);
			createSizeToControlHeightCommand.AddToolStripItem(this.sizeToControlHeightButton);

			Commands.SimpleCommand createSizeToControlCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.SizeToControl);
			createSizeToControlCommand.AddToolStripItem(this.bothToolStripMenuItem);
			createSizeToControlCommand.AddToolStripItem(this.sizeToControlButton);

			Commands.SimpleCommand createSizeToGridCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.SizeToGrid);
			createSizeToGridCommand.AddToolStripItem(this.sizeToGridToolStripMenuItem);
			createSizeToGridCommand.AddToolStripItem(this.sizeToGridButton);

			Commands.SimpleCommand createHorizontalSpaceMakeEqual = new Commands.SimpleCommand(this.designer, this.designer.Actions.HorizontalSpaceMakeEqual);
			createHorizontalSpaceMakeEqual.AddToolStripItem(this.makeHSpaceEqualToolStripMenuItem);

			Commands.SimpleCommand createHorizontalSpaceIncrease = new Commands.SimpleCommand(this.designer, this.designer.Actions.HorizontalSpaceIncrease);
			createHorizontalSpaceIncrease.AddToolStripItem(this.increaseHSpaceToolStripMenuItem);
			createHorizontalSpaceIncrease.AddToolStripItem(this.increaseHSpaceButton);

			Commands.SimpleCommand createHorizontalSpaceDecrease = new Commands.SimpleCommand(this.designer, this.designer.Actions.HorizontalSpaceDecrease);
			createHorizontalSpaceDecrease.AddToolStripItem(this.decreaseHSpaceToolStripMenuItem);
			createHorizontalSpaceDecrease.AddToolStripItem(this.decreaseHSpaceButton);

			Commands.SimpleCommand createHorizontalSpaceConcatenate = new Commands.SimpleCommand(this.designer, this.designer.Actions.HorizontalSpaceConcatenate);
			createHorizontalSpaceConcatenate.AddToolStripItem(this.removeHSpaceToolStripMenuItem);
			createHorizontalSpaceConcatenate.AddToolStripItem(this.removeHSpaceButton);

			Commands.SimpleCommand createVerticalSpaceMakeEqual = new Commands.SimpleCommand(this.designer, this.designer.Actions.VerticalSpaceMakeEqual);
			createVerticalSpaceMakeEqual.AddToolStripItem(this.makeVSpaceEqualToolStripMenuItem);
			createVerticalSpaceMakeEqual.AddToolStripItem(this.makeVSpaceEqualButton);

			Commands.SimpleCommand createVerticalSpaceIncrease = new Commands.SimpleCommand(this.designer, this.designer.Actions.VerticalSpaceIncrease);
			createVerticalSpaceIncrease.AddToolStripItem(this.increaseVSpaceToolStripMenuItem);
			createVerticalSpaceIncrease.AddToolStripItem(this.increaseVSpaceButton);

			Commands.SimpleCommand createVerticalSpaceDecrease = new Commands.SimpleCommand(this.designer, this.designer.Actions.VerticalSpaceDecrease);
			createVerticalSpaceDecrease.AddToolStripItem(this.decreaseVSpaceToolStripMenuItem);
			createVerticalSpaceDecrease.AddToolStripItem(this.decreaseVSpaceButton);

			Commands.SimpleCommand createVerticalSpaceConcatenate = new Commands.SimpleCommand(this.designer, this.designer.Actions.VerticalSpaceConcatenate);
			createVerticalSpaceConcatenate.AddToolStripItem(this.removeVSpaceToolStripMenuItem);
			createVerticalSpaceConcatenate.AddToolStripItem(this.removeVSpaceButton);

			Commands.SimpleCommand createBringToFrontCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.BringToFront);
			createBringToFrontCommand.AddToolStripItem(this.bringToFrontToolStripMenuItem);
			createBringToFrontCommand.AddToolStripItem(this.bringToFrontButton);

			Commands.SimpleCommand createSendToBackCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.SendToBack);
			createSendToBackCommand.AddToolStripItem(this.sendToBackToolStripMenuItem);
			createSendToBackCommand.AddToolStripItem(this.sendToBackButton);

			Commands.SimpleCommand createReportParametersCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.ReportParameters);
			createReportParametersCommand.AddToolStripItem(this.reportParametersToolStripMenuItem);

			Commands.SimpleCommand createReportImagesCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.ReportImages);
			createReportImagesCommand.AddToolStripItem(this.reportImagesToolStripMenuItem);

			Commands.SimpleCommand createReportProperitesCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.ReportProperties);
			createReportProperitesCommand.AddToolStripItem(this.reportPropertiesToolStripMenuItem);

			Commands.SimpleCommand createPageHeaderCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.PageHeader);
			createPageHeaderCommand.AddToolStripItem(this.pageHeaderToolStripMenuItem);

			Commands.SimpleCommand createPageFooterCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.PageFooter);
			createPageFooterCommand.AddToolStripItem(this.pageFooterToolStripMenuItem);

			Commands.SimpleCommand createLayoutCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.ViewLayout);
			createLayoutCommand.AddToolStripItem(this.layoutToolStripMenuItem);

			Commands.SimpleCommand createCodeCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.ViewCode);
			createCodeCommand.AddToolStripItem(this.codeToolStripMenuItem);

			Commands.SimpleCommand createPreviewCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.Preview);
			createPreviewCommand.AddToolStripItem(this.previewToolStripMenuItem);

			Commands.SimpleCommand createHelpTopicsCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.Help);
			createHelpTopicsCommand.AddToolStripItem(this.helpTopicsToolStripMenuItem);

			Commands.SimpleCommand createAboutCommand = new Commands.SimpleCommand(this.designer, this.designer.Actions.About);
			createAboutCommand.AddToolStripItem(this.aboutToolStripMenuItem);

			// Add some images
			this.viewMenuToolbox.Image = StandardMenuIcons.ToolboxIcon;
			this.viewMenuToolbox.ImageTransparentColor = StandardMenuIcons.TransparentColor;

			this.reportParametersToolStripMenuItem.Image = CommandBarIcons.ReportParameters;
			this.reportParametersToolStripMenuItem.ImageTransparentColor = CommandBarIcons.TransparentColor;
			this.reportImagesToolStripMenuItem.Image = CommandBarIcons.EmbeddedImages;
			this.reportImagesToolStripMenuItem.ImageTransparentColor = CommandBarIcons.TransparentColor;

			this.layoutToolStripMenuItem.Image = CommandBarIcons.Designer;
			this.layoutToolStripMenuItem.ImageTransparentColor = CommandBarIcons.TransparentColor;
			this.codeToolStripMenuItem.Image = CommandBarIcons.Code;
			this.codeToolStripMenuItem.ImageTransparentColor = CommandBarIcons.TransparentColor;
			this.previewToolStripMenuItem.Image = CommandBarIcons.Preview;
			this.previewToolStripMenuItem.ImageTransparentColor = CommandBarIcons.TransparentColor;

			this.pageHeaderToolStripMenuItem.Image = CommandBarIcons.PageHeader;
			this.pageHeaderToolStripMenuItem.ImageTransparentColor = CommandBarIcons.TransparentColor;
			this.pageFooterToolStripMenuItem.Image = CommandBarIcons.PageFooter;
			this.pageFooterToolStripMenuItem.ImageTransparentColor = CommandBarIcons.TransparentColor;

			this.sizeToControlWidthButton.Image = StandardMenuIcons.SizeToControlWidth;
			this.sizeToControlWidthButton.ImageTransparentColor = StandardMenuIcons.TransparentColor;
			this.sizeToControlHeightButton.Image = StandardMenuIcons.SizeToControlHeight;
			this.sizeToControlHeightButton.ImageTransparentColor = StandardMenuIcons.TransparentColor;
			this.sizeToControlButton.Image = StandardMenuIcons.SizeToControl;
			this.sizeToControlButton.ImageTransparentColor = StandardMenuIcons.TransparentColor;
			this.sizeToGridButton.Image = StandardMenuIcons.SizeToGrid;
			this.sizeToGridButton.ImageTransparentColor = StandardMenuIcons.TransparentColor;

			this.increaseHSpaceButton.Image = StandardMenuIcons.IncreaseHorizontalSpace;
			this.increaseHSpaceButton.ImageTransparentColor = StandardMenuIcons.TransparentColor;
			this.decreaseHSpaceButton.Image = StandardMenuIcons.DecreaseHorizontalSpace;
			this.decreaseHSpaceButton.ImageTransparentColor = StandardMenuIcons.TransparentColor;
			this.removeHSpaceButton.Image = StandardMenuIcons.RemoveHorizontalSpace;
			this.removeHSpaceButton.ImageTransparentColor = StandardMenuIcons.TransparentColor;

			this.makeVSpaceEqualButton.Image = StandardMenuIcons.MakeVerticalSpaceEqual;
			this.makeVSpaceEqualButton.ImageTransparentColor = StandardMenuIcons.TransparentColor;
			this.increaseVSpaceButton.Image = StandardMenuIcons.IncreaseVerticalSpace;
			this.increaseVSpaceButton.ImageTransparentColor = StandardMenuIcons.TransparentColor;
			this.decreaseVSpaceButton.Image = StandardMenuIcons.DecreaseVerticalSpace;
			this.decreaseVSpaceButton.ImageTransparentColor = StandardMenuIcons.TransparentColor;
			this.removeVSpaceButton.Image = StandardMenuIcons.RemoveVerticalSpace;
			this.removeVSpaceButton.ImageTransparentColor = StandardMenuIcons.TransparentColor;

			this.centerHorizontal.Image = StandardMenuIcons.CenterHorizontally;
			this.centerHorizontal.ImageTransparentColor = StandardMenuIcons.TransparentColor;
			this.centerVertical.Image = StandardMenuIcons.CenterVertically;
			this.centerVertical.ImageTransparentColor = StandardMenuIcons.TransparentColor;

			this.bringToFrontButton.Image = StandardMenuIcons.BringToFront;
			this.bringToFrontButton.ImageTransparentColor = StandardMenuIcons.TransparentColor;
			this.sendToBackButton.Image = StandardMenuIcons.SendToBack;
			this.sendToBackButton.ImageTransparentColor = StandardMenuIcons.TransparentColor;

			this.borderToolStripDropDownButton.Image = CommandBarIcons.OutsideBorders;
			this.borderToolStripDropDownButton.ImageTransparentColor = CommandBarIcons.TransparentColor;
			this.outsideBordersToolStripMenuItem.Image = CommandBarIcons.OutsideBorders;
			this.outsideBordersToolStripMenuItem.ImageTransparentColor = CommandBarIcons.TransparentColor;
			this.noBordersToolStripMenuItem.Image = CommandBarIcons.NoBorders;
			this.noBordersToolStripMenuItem.ImageTransparentColor = CommandBarIcons.TransparentColor;
			this.leftBorderToolStripMenuItem.Image = CommandBarIcons.LeftBorder;
			this.leftBorderToolStripMenuItem.ImageTransparentColor = CommandBarIcons.TransparentColor;
			this.rightBorderToolStripMenuItem.Image = CommandBarIcons.RightBorder;
			this.rightBorderToolStripMenuItem.ImageTransparentColor = CommandBarIcons.TransparentColor;
			this.topBorderToolStripMenuItem.Image = CommandBarIcons.TopBorder;
			this.topBorderToolStripMenuItem.ImageTransparentColor = CommandBarIcons.TransparentColor;
			this.bottomBorderToolStripMenuItem.Image = CommandBarIcons.BottomBorder;
			this.bottomBorderToolStripMenuItem.ImageTransparentColor = CommandBarIcons.TransparentColor;
		}
		#endregion

		private void ToggleToolStripPanels()
		{
			bool visible = !this.toolStripContainer1.TopToolStripPanelVisible;
			this.toolStripContainer1.TopToolStripPanelVisible = visible;
			this.toolStripContainer1.BottomToolStripPanelVisible = visible;
			this.toolStripContainer1.LeftToolStripPanelVisible = visible;
			this.toolStripContainer1.RightToolStripPanelVisible = visible;
			this.popupSplitter1.IsOpen = visible;
		}

        private void popupSplitter1_Click(object sender, EventArgs e)
        {
            this.ToggleToolStripPanels();
        }
   }
}
