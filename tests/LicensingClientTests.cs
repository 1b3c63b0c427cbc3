/*
 * Tests the licensing client library and its form. Licences that fail signature verification are
 * refused and not installed, and a component with no installed licence validates as NotLicensed.
 * The client form, opened in its own AppDomain, shows the not-licensed state. The client assembly
 * comes in under the client alias, so its LicenseManager has to be named in full beside
 * System.ComponentModel's.
 */
extern alias client;

using System;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Windows.Forms;
using System.Xml;
using client::DataDynamics.Licensing;
using client::DataDynamics.Licensing.Client;
using Xunit;

namespace ReportTools.Tests
{
	/// <summary>
	/// Tests in this xUnit collection do not run in parallel with each other.
	/// </summary>
	[Collection("Windows Forms")]
	public class LicensingClientTests
	{
		private const string Product = "Report Tools Test Product";

		/// <summary>
		/// System.ComponentModel.LicenseManager.Validate finds DDLicenseProvider through this
		/// attribute when the second test validates the class.
		/// </summary>
		[Product(Product, "")]
		[LicenseProvider(typeof(DDLicenseProvider))]
		public class LicensedComponent
		{
		}

		private static string UnsignedLicense()
		{
			// Bound to this machine's ID but carrying no signature.
			return "<DataDynamicsLicense name=\"A\" email=\"a@example.com\" serial=\"S\" hosted=\"" + MachineInformation.MachineID +
				"\"><LicenseKey>AAAA</LicenseKey></DataDynamicsLicense>";
		}

		/// <summary>The licence signed with a key that is not the product's: its signature does not verify.</summary>
		private static string ForeignSignedLicense()
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(UnsignedLicense());
			SignedXml signed = new SignedXml(doc);
			// A fresh 512-bit key. The empty Reference with the enveloped transform signs the
			// whole document, and the signature is appended to its root.
			signed.SigningKey = new RSACryptoServiceProvider(512);
			Reference reference = new Reference("");
			reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
			signed.AddReference(reference);
			signed.ComputeSignature();
			doc.DocumentElement.AppendChild(doc.ImportNode(signed.GetXml(), true));
			return doc.OuterXml;
		}

		[Fact]
		public void LicencesNotSignedWithTheProductKeyAreRefusedAndNotInstalled()
		{
			ProductAttribute product = new ProductAttribute(Product, "");
			foreach (string license in new[] { UnsignedLicense(), ForeignSignedLicense() })
			{
				Assert.Equal(VerificationCode.InvalidSignature, Verifier.VerifyLicense(license, LicenseType.DeveloperLicense, product));
				Assert.Equal(LicensingError.InvalidSignature, client::DataDynamics.Licensing.LicenseManager.Install(license, Product));
				Assert.Null(client::DataDynamics.Licensing.LicenseManager.GetLicenseData(Product));
			}
		}

		[Fact]
		public void WithNoLicenceInstalledNothingIsFoundAndUninstallIsHarmless()
		{
			// Removing any licence first keeps the test apart from earlier state, and removing one
			// that is not there must not fail.
			client::DataDynamics.Licensing.LicenseManager.UnInstall(Product);

			Assert.Null(client::DataDynamics.Licensing.LicenseManager.GetLicenseData(Product));
			DDLicense license = (DDLicense)System.ComponentModel.LicenseManager.Validate(typeof(LicensedComponent), null);
			Assert.Equal(LicenseLevel.NotLicensed, license.Level);
		}

		public class ClientProbe : MarshalByRefObject
		{
			/// <summary>
			/// Runs inside the other AppDomain; as a MarshalByRefObject only a proxy crosses back,
			/// and the form's state returns as plain strings.
			/// </summary>
			public string[] Open()
			{
				using (MainForm form = new MainForm())
				{
					form.Show();
					Application.DoEvents();
					ErrorProvider errors = (ErrorProvider)typeof(MainForm).GetField("errProvider", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
					Control notLicensed = form.Controls["txtNotLicensed"];
					return new[] { notLicensed.Visible.ToString(), form.Controls["txtLicensed"].Visible.ToString(), notLicensed.Text,
						errors.GetError(notLicensed), form.Controls["btnGetWebLicense"].Enabled.ToString() };
				}
			}
		}

		[Fact]
		public void ClientShowsNotLicensedWithTheNoLicencesMessage()
		{
			// The client reads its settings from its own App.config, so it runs in a domain that has it.
			AppDomainSetup setup = new AppDomainSetup();
			setup.ApplicationBase = Run.Folder;
			setup.ConfigurationFile = Path.Combine(Run.Folder, "DataDynamics.Licensing.Client.exe.config");
			AppDomain domain = AppDomain.CreateDomain("LicensingClient", null, setup);
			try
			{
				ClientProbe probe = (ClientProbe)domain.CreateInstanceAndUnwrap(typeof(ClientProbe).Assembly.FullName, typeof(ClientProbe).FullName);
				string[] state = probe.Open();

				Assert.Equal(new[] { "True", "False", "Not licensed", "No developer licenses available", "False" }, state);
			}
			finally
			{
				// Unloading in finally drops the domain and what was loaded into it even when an
				// assertion fails.
				AppDomain.Unload(domain);
			}
		}
	}
}
