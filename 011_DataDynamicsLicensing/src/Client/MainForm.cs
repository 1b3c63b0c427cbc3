/*
 * Checks at startup whether this machine holds a valid developer license. If it does, the user can
 * request a web server license for a server ID they type in. OnLoad reads and verifies the stored
 * license, keeps the raw text in license and the result in bLicensed, and the later handlers rely
 * on those two fields. Typing a server ID enables the request button only when bLicensed is set.
 * OnGetLicense then combines the license's user data with that ID, calls the licensing web
 * service, saves any returned license beside the executable and reports the outcome.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DataDynamics.Licensing.Client.LicensingWebService;

namespace DataDynamics.Licensing.Client
{
    public sealed class MainForm : Form
    {
        private System.Windows.Forms.RichTextBox txtServerID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label txtLicensingState;
        private System.Windows.Forms.Button btnGetWebLicense;
        private System.Windows.Forms.Label txtLicensed;
        private System.Windows.Forms.Label txtNotLicensed;
        private System.Windows.Forms.ErrorProvider errProvider;
        /// <summary>
        /// Raw license text read in OnLoad; OnGetLicense extracts the name, email and serial from
        /// it again when a request is made.
        /// </summary>
        private string license = null;
        /// <summary>
        /// Result of the load-time check; txtServerID_TextChanged requires it before enabling the
        /// request button.
        /// </summary>
        private bool bLicensed = false;
        private System.ComponentModel.Container components = null;

        public MainForm()
        {
            //
            // Required for Win Form Designer support
            //
            InitializeComponent();
            // Verification runs on Load, after InitializeComponent has created the labels and
            // error provider it writes to.
            Load += new EventHandler(OnLoad);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing){
            if(disposing){
                if(components != null){
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region [Windows Form Designer generated code]
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
            this.txtServerID = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnGetWebLicense = new System.Windows.Forms.Button();
            this.txtLicensingState = new System.Windows.Forms.Label();
            this.txtNotLicensed = new System.Windows.Forms.Label();
            this.txtLicensed = new System.Windows.Forms.Label();
            this.errProvider = new System.Windows.Forms.ErrorProvider();
            this.SuspendLayout();
            // 
            // txtServerID
            // 
            this.txtServerID.AccessibleDescription = resources.GetString("txtServerID.AccessibleDescription");
            this.txtServerID.AccessibleName = resources.GetString("txtServerID.AccessibleName");
            this.txtServerID.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtServerID.Anchor")));
            this.txtServerID.AutoSize = ((bool)(resources.GetObject("txtServerID.AutoSize")));
            this.txtServerID.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtServerID.BackgroundImage")));
            this.txtServerID.BulletIndent = ((int)(resources.GetObject("txtServerID.BulletIndent")));
            this.txtServerID.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtServerID.Dock")));
            this.txtServerID.Enabled = ((bool)(resources.GetObject("txtServerID.Enabled")));
            this.errProvider.SetError(this.txtServerID, resources.GetString("txtServerID.Error"));
            this.txtServerID.Font = ((System.Drawing.Font)(resources.GetObject("txtServerID.Font")));
            this.errProvider.SetIconAlignment(this.txtServerID, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtServerID.IconAlignment"))));
            this.errProvider.SetIconPadding(this.txtServerID, ((int)(resources.GetObject("txtServerID.IconPadding"))));
            this.txtServerID.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtServerID.ImeMode")));
            this.txtServerID.Location = ((System.Drawing.Point)(resources.GetObject("txtServerID.Location")));
            this.txtServerID.MaxLength = ((int)(resources.GetObject("txtServerID.MaxLength")));
            this.txtServerID.Multiline = ((bool)(resources.GetObject("txtServerID.Multiline")));
            this.txtServerID.Name = "txtServerID";
            this.txtServerID.RightMargin = ((int)(resources.GetObject("txtServerID.RightMargin")));
            this.txtServerID.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtServerID.RightToLeft")));
            this.txtServerID.ScrollBars = ((System.Windows.Forms.RichTextBoxScrollBars)(resources.GetObject("txtServerID.ScrollBars")));
            this.txtServerID.Size = ((System.Drawing.Size)(resources.GetObject("txtServerID.Size")));
            this.txtServerID.TabIndex = ((int)(resources.GetObject("txtServerID.TabIndex")));
            this.txtServerID.Text = resources.GetString("txtServerID.Text");
            this.txtServerID.Visible = ((bool)(resources.GetObject("txtServerID.Visible")));
            this.txtServerID.WordWrap = ((bool)(resources.GetObject("txtServerID.WordWrap")));
            this.txtServerID.ZoomFactor = ((float)(resources.GetObject("txtServerID.ZoomFactor")));
            this.txtServerID.TextChanged += new System.EventHandler(this.txtServerID_TextChanged);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
            this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
            this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
            this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
            this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
            this.errProvider.SetError(this.label1, resources.GetString("label1.Error"));
            this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
            this.errProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.errProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
            this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
            this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
            this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
            this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
            this.label1.Name = "label1";
            this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
            this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
            this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
            this.label1.Text = resources.GetString("label1.Text");
            this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
            this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
            // 
            // btnGetWebLicense
            // 
            this.btnGetWebLicense.AccessibleDescription = resources.GetString("btnGetWebLicense.AccessibleDescription");
            this.btnGetWebLicense.AccessibleName = resources.GetString("btnGetWebLicense.AccessibleName");
            this.btnGetWebLicense.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnGetWebLicense.Anchor")));
            this.btnGetWebLicense.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGetWebLicense.BackgroundImage")));
            this.btnGetWebLicense.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnGetWebLicense.Dock")));
            this.btnGetWebLicense.Enabled = ((bool)(resources.GetObject("btnGetWebLicense.Enabled")));
            this.errProvider.SetError(this.btnGetWebLicense, resources.GetString("btnGetWebLicense.Error"));
            this.btnGetWebLicense.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnGetWebLicense.FlatStyle")));
            this.btnGetWebLicense.Font = ((System.Drawing.Font)(resources.GetObject("btnGetWebLicense.Font")));
            this.errProvider.SetIconAlignment(this.btnGetWebLicense, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnGetWebLicense.IconAlignment"))));
            this.errProvider.SetIconPadding(this.btnGetWebLicense, ((int)(resources.GetObject("btnGetWebLicense.IconPadding"))));
            this.btnGetWebLicense.Image = ((System.Drawing.Image)(resources.GetObject("btnGetWebLicense.Image")));
            this.btnGetWebLicense.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnGetWebLicense.ImageAlign")));
            this.btnGetWebLicense.ImageIndex = ((int)(resources.GetObject("btnGetWebLicense.ImageIndex")));
            this.btnGetWebLicense.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnGetWebLicense.ImeMode")));
            this.btnGetWebLicense.Location = ((System.Drawing.Point)(resources.GetObject("btnGetWebLicense.Location")));
            this.btnGetWebLicense.Name = "btnGetWebLicense";
            this.btnGetWebLicense.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnGetWebLicense.RightToLeft")));
            this.btnGetWebLicense.Size = ((System.Drawing.Size)(resources.GetObject("btnGetWebLicense.Size")));
            this.btnGetWebLicense.TabIndex = ((int)(resources.GetObject("btnGetWebLicense.TabIndex")));
            this.btnGetWebLicense.Text = resources.GetString("btnGetWebLicense.Text");
            this.btnGetWebLicense.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnGetWebLicense.TextAlign")));
            this.btnGetWebLicense.Visible = ((bool)(resources.GetObject("btnGetWebLicense.Visible")));
            this.btnGetWebLicense.Click += new System.EventHandler(this.OnGetLicense);
            // 
            // txtLicensingState
            // 
            this.txtLicensingState.AccessibleDescription = resources.GetString("txtLicensingState.AccessibleDescription");
            this.txtLicensingState.AccessibleName = resources.GetString("txtLicensingState.AccessibleName");
            this.txtLicensingState.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtLicensingState.Anchor")));
            this.txtLicensingState.AutoSize = ((bool)(resources.GetObject("txtLicensingState.AutoSize")));
            this.txtLicensingState.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtLicensingState.Dock")));
            this.txtLicensingState.Enabled = ((bool)(resources.GetObject("txtLicensingState.Enabled")));
            this.errProvider.SetError(this.txtLicensingState, resources.GetString("txtLicensingState.Error"));
            this.txtLicensingState.Font = ((System.Drawing.Font)(resources.GetObject("txtLicensingState.Font")));
            this.errProvider.SetIconAlignment(this.txtLicensingState, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtLicensingState.IconAlignment"))));
            this.errProvider.SetIconPadding(this.txtLicensingState, ((int)(resources.GetObject("txtLicensingState.IconPadding"))));
            this.txtLicensingState.Image = ((System.Drawing.Image)(resources.GetObject("txtLicensingState.Image")));
            this.txtLicensingState.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("txtLicensingState.ImageAlign")));
            this.txtLicensingState.ImageIndex = ((int)(resources.GetObject("txtLicensingState.ImageIndex")));
            this.txtLicensingState.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtLicensingState.ImeMode")));
            this.txtLicensingState.Location = ((System.Drawing.Point)(resources.GetObject("txtLicensingState.Location")));
            this.txtLicensingState.Name = "txtLicensingState";
            this.txtLicensingState.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtLicensingState.RightToLeft")));
            this.txtLicensingState.Size = ((System.Drawing.Size)(resources.GetObject("txtLicensingState.Size")));
            this.txtLicensingState.TabIndex = ((int)(resources.GetObject("txtLicensingState.TabIndex")));
            this.txtLicensingState.Text = resources.GetString("txtLicensingState.Text");
            this.txtLicensingState.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("txtLicensingState.TextAlign")));
            this.txtLicensingState.Visible = ((bool)(resources.GetObject("txtLicensingState.Visible")));
            // 
            // txtNotLicensed
            // 
            this.txtNotLicensed.AccessibleDescription = resources.GetString("txtNotLicensed.AccessibleDescription");
            this.txtNotLicensed.AccessibleName = resources.GetString("txtNotLicensed.AccessibleName");
            this.txtNotLicensed.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtNotLicensed.Anchor")));
            this.txtNotLicensed.AutoSize = ((bool)(resources.GetObject("txtNotLicensed.AutoSize")));
            this.txtNotLicensed.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtNotLicensed.Dock")));
            this.txtNotLicensed.Enabled = ((bool)(resources.GetObject("txtNotLicensed.Enabled")));
            this.errProvider.SetError(this.txtNotLicensed, resources.GetString("txtNotLicensed.Error"));
            this.txtNotLicensed.Font = ((System.Drawing.Font)(resources.GetObject("txtNotLicensed.Font")));
            this.txtNotLicensed.ForeColor = System.Drawing.Color.Red;
            this.errProvider.SetIconAlignment(this.txtNotLicensed, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtNotLicensed.IconAlignment"))));
            this.errProvider.SetIconPadding(this.txtNotLicensed, ((int)(resources.GetObject("txtNotLicensed.IconPadding"))));
            this.txtNotLicensed.Image = ((System.Drawing.Image)(resources.GetObject("txtNotLicensed.Image")));
            this.txtNotLicensed.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("txtNotLicensed.ImageAlign")));
            this.txtNotLicensed.ImageIndex = ((int)(resources.GetObject("txtNotLicensed.ImageIndex")));
            this.txtNotLicensed.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtNotLicensed.ImeMode")));
            this.txtNotLicensed.Location = ((System.Drawing.Point)(resources.GetObject("txtNotLicensed.Location")));
            this.txtNotLicensed.Name = "txtNotLicensed";
            this.txtNotLicensed.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtNotLicensed.RightToLeft")));
            this.txtNotLicensed.Size = ((System.Drawing.Size)(resources.GetObject("txtNotLicensed.Size")));
            this.txtNotLicensed.TabIndex = ((int)(resources.GetObject("txtNotLicensed.TabIndex")));
            this.txtNotLicensed.Text = resources.GetString("txtNotLicensed.Text");
            this.txtNotLicensed.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("txtNotLicensed.TextAlign")));
            this.txtNotLicensed.Visible = ((bool)(resources.GetObject("txtNotLicensed.Visible")));
            // 
            // txtLicensed
            // 
            this.txtLicensed.AccessibleDescription = resources.GetString("txtLicensed.AccessibleDescription");
            this.txtLicensed.AccessibleName = resources.GetString("txtLicensed.AccessibleName");
            this.txtLicensed.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtLicensed.Anchor")));
            this.txtLicensed.AutoSize = ((bool)(resources.GetObject("txtLicensed.AutoSize")));
            this.txtLicensed.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtLicensed.Dock")));
            this.txtLicensed.Enabled = ((bool)(resources.GetObject("txtLicensed.Enabled")));
            this.errProvider.SetError(this.txtLicensed, resources.GetString("txtLicensed.Error"));
            this.txtLicensed.Font = ((System.Drawing.Font)(resources.GetObject("txtLicensed.Font")));
            this.txtLicensed.ForeColor = System.Drawing.Color.Green;
            this.errProvider.SetIconAlignment(this.txtLicensed, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtLicensed.IconAlignment"))));
            this.errProvider.SetIconPadding(this.txtLicensed, ((int)(resources.GetObject("txtLicensed.IconPadding"))));
            this.txtLicensed.Image = ((System.Drawing.Image)(resources.GetObject("txtLicensed.Image")));
            this.txtLicensed.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("txtLicensed.ImageAlign")));
            this.txtLicensed.ImageIndex = ((int)(resources.GetObject("txtLicensed.ImageIndex")));
            this.txtLicensed.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtLicensed.ImeMode")));
            this.txtLicensed.Location = ((System.Drawing.Point)(resources.GetObject("txtLicensed.Location")));
            this.txtLicensed.Name = "txtLicensed";
            this.txtLicensed.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtLicensed.RightToLeft")));
            this.txtLicensed.Size = ((System.Drawing.Size)(resources.GetObject("txtLicensed.Size")));
            this.txtLicensed.TabIndex = ((int)(resources.GetObject("txtLicensed.TabIndex")));
            this.txtLicensed.Text = resources.GetString("txtLicensed.Text");
            this.txtLicensed.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("txtLicensed.TextAlign")));
            this.txtLicensed.Visible = ((bool)(resources.GetObject("txtLicensed.Visible")));
            // 
            // errProvider
            // 
            this.errProvider.ContainerControl = this;
            this.errProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("errProvider.Icon")));
            // 
            // MainForm
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.txtLicensed);
            this.Controls.Add(this.txtNotLicensed);
            this.Controls.Add(this.txtLicensingState);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtServerID);
            this.Controls.Add(this.btnGetWebLicense);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "MainForm";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.Run(new MainForm());
        }
        
        private void OnLoad(object sender, EventArgs e)
        {
            // Reset first so that any exception below leaves the form in the not-licensed state.
            bLicensed = false;
            try
            {
                license = LicenseManager.GetLicenseData(ProductInfo.ApplicationShortName);
                if (license != null)
                {
                    ProductAttribute attribute = new ProductAttribute("", "");
                    // Only a VerificationCode of Valid counts as licensed; any other code shows
                    // the not-licensed message.
                    bLicensed = Verifier.VerifyLicense(license, LicenseType.DeveloperLicense, attribute) == VerificationCode.Valid;
                    if (!bLicensed)
                        ShowMessage(Properties.Resources.MACHINE_NOT_LICENSED);
                }
                else
                {
                    this.ShowMessage(Properties.Resources.NO_LICENSES);
                }            
            }
            catch (System.Security.SecurityException exc)
            {
                ShowMessage(Properties.Resources.SECURITY_ERROR);
                Debug.WriteLine(exc.Message);
            }
            catch (System.Exception exc1)
            {
                ShowMessage(Properties.Resources.GENERIC_ERROR);
                Debug.WriteLine(exc1.Message);
            }
            
            // Exactly one of the two status labels ends up visible, whichever branch or catch ran
            // above.
            txtLicensed.Visible = bLicensed;
            txtNotLicensed.Visible = !txtLicensed.Visible;
        }

        /// <summary>
        /// Accepts text made only of ASCII letters, digits, '+', '=' and '/'; Multiline lets ^ and
        /// $ also match at line breaks.
        /// </summary>
        public static Regex base64Regex = new Regex(@"(?<match>^[0-9a-zA-Z+=/]*$)", RegexOptions.Multiline | RegexOptions.Compiled);

        /// <summary>
        /// Messages appear as the error provider's icon and tooltip on the not-licensed label, not
        /// in a dialog.
        /// </summary>
        private void ShowMessage(string text)
        {
            errProvider.SetError(txtNotLicensed, text);
        }

        private void txtServerID_TextChanged(object sender, EventArgs e)
        {
            // Needs both non-empty text and a successful load-time check; bLicensed is only set in
            // OnLoad, so after a failed check typing never enables the button.
            btnGetWebLicense.Enabled = ((txtServerID.TextLength > 0) && bLicensed);
        }
        
        private void OnGetLicense(object sender, EventArgs e)
        {
            try
            {
                // A null result throws here, so the catch below shows the exception dialog and no
                // service call is made.
                UserData userData = Verifier.ExtractData(license, LicenseType.DeveloperLicense);
                if (userData == null)
                    throw new System.ApplicationException("Can't obtain weblicense with such data");
                
                // Trim drops surrounding spaces and newlines before the character check and before
                // the ID is sent.
                string     serverID = txtServerID.Text.Trim();

                if (IsValidBase64(serverID))
                {
                    UserData uds = new UserData(userData.Name, userData.Email, userData.Serial, serverID);

                    using (LicenseService service = new LicenseService())
                    {
                        string licPath = "";
                        // The service returns a status code and fills licPath by reference; on
                        // success that text is exactly what is written to the file.
                        WebServiceErrorCodes errcode = service.GetWebServerLicense(uds.Pack(), ref licPath);

                        if (errcode == WebServiceErrorCodes.Success)
                        {
                            string fn = String.Format("WebLicense-{0}.xml", uds.Email);
                            string file = System.IO.Path.Combine(Application.StartupPath, fn);
                        
                            System.IO.StreamWriter writer = System.IO.File.CreateText(file);
                            writer.Write(licPath);
                            writer.Close();
                        }
                        // The message box runs for every code, Success included, so the user
                        // always sees an outcome.
                        string errorMsg = GetErrorMessage(errcode);
                        
                        MessageBox.Show(errorMsg, this.Text);                                                                  
                    }                    
                }
                else
                {
                    string errorMsg = Properties.Resources.INVALID_BASE64_VALUE;
                    
                    MessageBox.Show(errorMsg, this.Text);
                }                
            }
            catch (System.Exception exc)
            {
                // Failures from data extraction, the web call or file writing all end here and are
                // shown with their details.
                ExceptionDialog exceptionDialog = new ExceptionDialog(exc);
                exceptionDialog.ShowDialog(this);
            }            
        }   

        /// <summary>
        /// Maps each service status code to a resource string; Success has one too because it is
        /// shown the same way.
        /// </summary>
        private static string GetErrorMessage (WebServiceErrorCodes errcode)
        {
            string errorMsg;
            switch (errcode)
            {
                case WebServiceErrorCodes.DatabaseError:
                    errorMsg = Properties.Resources.ERR_DB;
                    break;
                case WebServiceErrorCodes.ErrorDuringInvocation:
                    errorMsg = Properties.Resources.ERR_PROC_INVOCATION;
                    break;
                case WebServiceErrorCodes.InternalWebServiceError:
                    errorMsg = Properties.Resources.ERR_WEBSERVICE;
                    break;
                case WebServiceErrorCodes.InvalidSerial:
                    errorMsg = Properties.Resources.ERR_INVALID_SERIAL;
                    break;
                case WebServiceErrorCodes.InvalidUser:
                    errorMsg = Properties.Resources.ERR_INVALID_USER;
                    break;
                case WebServiceErrorCodes.LicenseCreationError:
                    errorMsg = Properties.Resources.ERR_LICENSE_CREATION;
                    break;
                case WebServiceErrorCodes.NoMoreLicenses:
                    errorMsg = Properties.Resources.ERR_USEDUP_LICENSES;
                    break;
                case WebServiceErrorCodes.Success:
                    errorMsg = Properties.Resources.ERR_SUCCESS;
                    break;
                // Codes not listed above fall back to a fixed English string instead of a
                // resource.
                default:
                    errorMsg = "Unknown response code";
                    break;
            }
            return errorMsg;
        }

        /// <summary>
        /// Screens the trimmed server ID with base64Regex before any UserData is built or the
        /// service is called.
        /// </summary>
        private static bool IsValidBase64(string base64Value)
        {
            return base64Regex.IsMatch(base64Value);
        }
    }
}
