/*
 * Custom installer action that runs when a setup package calls Install or Uninstall. Install takes
 * the install root from the "assemblypath" parameter, sets a VirtualDir attribute in that root's
 * Web.config, and then re-signs a deployment manifest by launching mage.exe from the root's bin
 * folder. Uninstall launches mage.exe with -cc, then deletes the IIS virtual directory named by
 * the INSTALLDIR parameter from site 1. Each step catches its own exceptions and reports them
 * through Trace and the Windows event log, so a failure in one step does not stop the later ones.
 */
using System;
using System.Collections.Generic;
using System.Configuration.Install;
using System.IO;
using System.Collections;
using System.Diagnostics;
using System.ComponentModel;
using System.DirectoryServices;
using System.Xml;

namespace Accion
{
    /// <summary>
    /// RunInstaller(true) lets installer tooling such as InstallUtil or a setup custom action find
    /// and instantiate this class.
    /// </summary>
    [System.ComponentModel.RunInstaller( true)]
    public class InstallerCustomAction : System.Configuration.Install.Installer
    {
        /// <summary>
        /// Created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected override void Dispose( bool disposing )
        {
            // The container is released only on an explicit Dispose, not from a finalizer.
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        public InstallerCustomAction()
        {
            InitializeComponent();
        }


        #region Metodos Principales
        /// <summary>
        /// ChangeMultitenant runs before BuildCommand, and each has its own try block, so a
        /// Web.config failure is logged and signing is still attempted.
        /// </summary>
        public override void Install(IDictionary stateSaver)
        {
            foreach (string key in Context.Parameters.Keys)
            {
                Trace.WriteLine(string.Format("INSTALLER ACTION PARAMETRO {0} = {1}", key, Context.Parameters[key]));
            }

            // For assemblypath C:\inetpub\wwwroot\App\bin\Accion.dll, the directory is ...\App\bin
            // and its parent gives rootInstall C:\inetpub\wwwroot\App. If the parameter is absent,
            // the exception here is outside both try blocks and escapes Install.
            FileInfo fi = new FileInfo(Context.Parameters["assemblypath"]);
            var rootInstall = fi.Directory.Parent.FullName;
            try
            {
                ChangeMultitenant(rootInstall);//Metodo necesario mientras se resuelve el Multi en tiempo de ejecucion
            }
            catch (Exception ex)
            {
                RegisterInEventLog(ex.Message);
            }
            try
            {
                this.BuildCommand(rootInstall);//Metodo que contruye y ejecuta la llamada al comando de firmado
            }
            catch (Exception ex)
            {
                RegisterInEventLog(ex.Message);
            }
        }

        /// <summary>
        /// Builds every path from the install root, checks that four files exist, and then starts
        /// mage.exe without waiting for it; if a file is missing, nothing is run.
        /// </summary>
        private void BuildCommand(string installDirectory)
        {
            Trace.WriteLine(string.Format("APLICANDO DIRECTIVAS SOBRE LA CARPETA {0}", installDirectory));
       

            Trace.WriteLine("INSTALLER ACTION FIRMA DIGITAL ");

            DirectoryInfo dirInfo = new DirectoryInfo(installDirectory);
            if (dirInfo.Exists)
            {

                RegisterInEventLog("root:" + installDirectory);

                string rootPathWindowsDesigner = string.Format(@"{0}\{1}\", installDirectory, "Renlaza.AQM.Windows.Designer");//Ruta de la carpeta Windows Designer
                string rootPathWindowsDesignerApplication = string.Format(@"{0}\{1}", rootPathWindowsDesigner, "Renlaza.AQM.Windows.Designer.application");
                // The .application file is read here, before any VerifyFile check, so a missing
                // file throws and the exception reaches Install's catch, which logs it.
                string pathVersionApplicationmanifest = GetVersionApplication(rootPathWindowsDesigner, rootPathWindowsDesignerApplication);//Ruta de la carpeta Windows Designer con su version

                string pathApplicationManifest = string.Format(@"{0}Renlaza.AQM.Windows.Designer.application", rootPathWindowsDesigner);

                string providerUrl = string.Format(@"http://{0}/{1}/Renlaza.AQM.Windows.Designer/Renlaza.AQM.Windows.Designer.application", Environment.MachineName, dirInfo.Name);// Ruta del File  Designer.application

                string pathCert = string.Format(@"{0}\bin\AuthenticodeCertCOMODORenlazaSoftCorp.pfx", installDirectory);//Ruta del certificado
                string pathMage = string.Format(@"{0}\bin\mage.exe", installDirectory);//Ruta de mage.exe
                

                // The && short-circuits, so checking stops at the first missing file and only that
                // one is logged as absent.
                bool go = VerifyFile(pathMage) && VerifyFile(pathApplicationManifest) && VerifyFile(pathVersionApplicationmanifest) && VerifyFile(pathCert);
                if (go)
                {
                    string arguments = @"-Update ""{0}"" -ProviderUrl ""{1}""  -appmanifest ""{2}"" -CertFile ""{3}"" -Password CERT_PASSWORD_PLACEHOLDER";//Argumentos

                    // Fills {0} to {3} in order: the deployment manifest to update, the provider
                    // URL, the versioned application manifest and the certificate file.
                    string finalCommand = string.Format(arguments, pathApplicationManifest, providerUrl, pathVersionApplicationmanifest, pathCert);//Comando final


                    try
                    {
                        ProcessStartInfo startInfo = new ProcessStartInfo(pathMage, finalCommand);//Parametros requeridos para EXECUTAR operaciones
                        startInfo.UseShellExecute = true;

                        // Process.Start returns as soon as the process launches, so the success
                        // trace below means only that mage.exe started, not that signing
                        // succeeded.
                        Process.Start(startInfo);
                        Trace.WriteLine("INSTALLER ACTION BIEN");
                    }
                    catch (Win32Exception win32ex)
                    {
                        // Raised, for example, when the executable cannot be started.
                        Trace.WriteLine(string.Format("INSTALLER ACTION ERROR WIN32 Code{0} {1}", win32ex.ErrorCode, win32ex.Message));
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(string.Format("INSTALLER ACTION ERROR {0}", ex.Message));
                    }
                }
                else
                {
                    Trace.WriteLine("INSTALLER ACTION PARAMETROS INCORRECTOS NO SE EJECUTA COMANDO");
                    return;
                }
            }
            else
            {
                Trace.WriteLine("INSTALLER ACTION DIRECTORIO NO EXISTE");
            }
        }

        /// <summary>
        /// Verifica la existencia de un archivo
        /// </summary>
        /// <param name="pathFileName"></param>
        /// <returns></returns>
        private static bool VerifyFile(string pathFileName)
        {
            // File.Exists returns false for a path that is null, empty, malformed or unreadable,
            // so all of these are reported as missing.
            bool go = File.Exists(pathFileName);
            if (!go)
            {
                Trace.WriteLine(string.Format("INSTALLER ACTION NO EXISTE {0}", pathFileName));
            }
            else {
                Trace.WriteLine(string.Format("INSTALLER ACTION {0}...OK", pathFileName));
            }
            return go;
        }


        /// <summary>
        /// Accion para ejecutar la desinstalacion de la firma digital
        /// </summary>
        /// <param name="savedState"></param>
        public override void Uninstall(IDictionary savedState)
        {


            try
            {
                // Derives the root the same way as Install, as the parent of the folder that holds
                // the installer assembly.
                FileInfo fi = new FileInfo(Context.Parameters["assemblypath"]);
                var rootInstall = fi.Directory.Parent.FullName;
                Trace.WriteLine(string.Format("APLICANDO DESINSTALACION SOBRE LA CARPETA {0}", rootInstall));
                string pathMage = rootInstall + @"\bin\mage.exe";
                // Mage's -cc option clears its application cache; as in Install, the process is
                // not awaited.
                string arguments = @"-cc";//Argumentos
                ProcessStartInfo startInfo = new ProcessStartInfo(pathMage, arguments);//Parametros requeridos para EXECUTAR operaciones
                startInfo.UseShellExecute = true;
                Process.Start(startInfo);
                Trace.WriteLine("INSTALLER ACTION DESINSTALADO");
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format("INSTALLER ACTION ERROR {0}", ex.Message));
            }



            //eliminar directorio virtual
            try
            {
                // The value is compared with virtual directory names under Root, so it must be a
                // bare name, not a path; a null value matches nothing.
                string rootvir = this.Context.Parameters["INSTALLDIR"];
            
                string SchemaClassName = "IIsWebVirtualDir";
                // Addresses the site with id 1 through the ADSI IIS metabase provider.
                string IISDir = "IIS://{0}/W3SVC/1";

                DirectoryEntry w3svc = new DirectoryEntry(string.Format(IISDir, "localhost"));

                DirectoryEntry rootfolder = w3svc.Children.Find("Root", SchemaClassName);

                foreach (DirectoryEntry childVDir in rootfolder.Children)
                {
                    if (childVDir.Name == rootvir)
                    {
                        // Deletion is invoked on the parent entry with the child's class and name,
                        // and the loop stops at the first match.
                        rootfolder.Invoke("Delete", new string[] { childVDir.SchemaClassName, rootvir });
                        rootfolder.CommitChanges();
                        break;
                    }
                } 
            }
            catch (Exception ex)
            {
                // Any metabase failure, such as a missing Root entry or IIS not being reachable,
                // is only logged.
                RegisterInEventLog(ex.Message);
            }
            
        }

        #endregion


        #region Metodos Auxiliares

        /// <summario>
        /// Aplica Cambios en configuraciones necesarias para el multitenat 
        /// mientras se resplve la flexibilidad en tiempo de ejecucion
        /// </summario>
        /// <params path="ruta de instalacion en IIS"></params>
        private void ChangeMultitenant(string path)
        {
            // Loads Web.config from the install root, puts "/" plus the root folder's name into
            // the first ListItems child's VirtualDir attribute, and overwrites the file.
            Trace.WriteLine("INSTALLER ACTION CAMBIANDO EL TENANT ");
            try
            {
                XmlDocument doc = new XmlDocument();
                // A null resolver keeps external resources, such as DTDs, from being fetched while
                // loading.
                doc.XmlResolver = null;
                path = path + @"\Web.config";
                doc.Load(path);

                string[] rutaFile = path.Split('\\');
                // For C:\inetpub\wwwroot\App\Web.config, the last two parts are App and
                // Web.config, so bienPath is "/App".
                string bienPath = "/" + rutaFile[rutaFile.Length - 2];

                // Requires at least one ListItems element whose first child has a VirtualDir
                // attribute. Otherwise the null reference ends up in the event log, before the file
                // is opened for writing, so Web.config stays as it was.
                doc.SelectNodes("configuration/renlazaMultiTenant/ListItems").Item(0).ChildNodes[0].Attributes["VirtualDir"].Value = bienPath;

                // Overwrites Web.config in place; the using block flushes and closes the file even
                // if WriteTo throws.
                using (XmlWriter writer = new XmlTextWriter(path, null))
                {
                    doc.WriteTo(writer);
                }
            }
            catch (Exception ex)
            {
                RegisterInEventLog(ex.Message);
            }


        }
        /// <summario>
        /// Tarea NO necesaria 
        /// </summario>
        /// <params path="ruta de instalacion en IIS"></params>
        private void WriteNewServer(string pathVersionApplicationmanifest)
        {
            // The deploy config path is the manifest path with its file name swapped, so it sits
            // in the same versioned folder.
            string pathDeploy = pathVersionApplicationmanifest.Replace("Renlaza.AQM.Windows.Designer.exe.manifest", "Renlaza.AQM.Windows.Designer.exe.config.Deploy");


            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(pathDeploy);
            string remoteServer;
            string localServer;

            // If the first attribute of the first ListItems child equals "remota", that child's
            // RemoteServer is edited; otherwise the second child's is, and a missing second child
            // throws.
            if (doc.SelectSingleNode("configuration/renlazaMultiTenant/ListItems").ChildNodes[0].Attributes[0].Value == "remota")
            {
                remoteServer = doc.SelectSingleNode("configuration/renlazaMultiTenant/ListItems").ChildNodes[0].Attributes["RemoteServer"].Value;
                remoteServer = remoteServer.Replace("localhost", Environment.MachineName);
                doc.SelectSingleNode("configuration/renlazaMultiTenant/ListItems").ChildNodes[0].Attributes["RemoteServer"].Value = remoteServer;
            }
            else
            {
                localServer = doc.SelectSingleNode("configuration/renlazaMultiTenant/ListItems").ChildNodes[1].Attributes["RemoteServer"].Value;
                localServer = localServer.Replace("localhost", Environment.MachineName);
                doc.SelectSingleNode("configuration/renlazaMultiTenant/ListItems").ChildNodes[1].Attributes["RemoteServer"].Value = localServer;
            }

            XmlWriter writer = new XmlTextWriter(pathDeploy, null);
            doc.WriteTo(writer);
            writer.Close();
        }

        /// <summario>
        /// Obtener la version de la aplicacion mediante la lectura del File .aplication
        /// </summario>
        /// <params path="">ruta de la carpeta Designer</params>
        /// <params path="">ruta completa hasta .application</params>
        private string GetVersionApplication(string rootPathWindowsDesigner, string rootPathWindowsDesignerApplication)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            doc.Load(rootPathWindowsDesignerApplication);
            // Navigates by position: the second top-level node (after the XML declaration), its
            // fourth child, that child's first child, then its second attribute. The value is
            // appended to the Designer folder path, which ends in a backslash, so any change in
            // the file's layout breaks this lookup.
            return rootPathWindowsDesigner + doc.ChildNodes[1].ChildNodes[3].ChildNodes[0].Attributes[1].Value;
        }



        /// <summario>
        /// Obtener la ruta wwwroot=>IIS
        /// </summario>
        private string getPathIISWWWRoot()
        {
            // Stays empty if no IIsWebServer child exists; otherwise it holds the Root path of the
            // last web server enumerated.
            string PathInstallAppIIS = "";
            //Se lee la metabase
            DirectoryEntry localMachine = new DirectoryEntry("IIS://localhost/W3SVC");
            foreach (DirectoryEntry e in localMachine.Children)
            {
                if (e.SchemaClassName == "IIsWebServer")
                {
                    // Convert.ToInt32 throws if a server entry's name is not numeric.
                    int id = Convert.ToInt32(e.Name);
                    DirectoryEntry web = new DirectoryEntry("IIS://localhost/W3SVC/" + id);
                    web.Properties["ServerComment"].Value.ToString();
                    DirectoryEntry root = new DirectoryEntry("IIS://localhost/W3SVC/" + id + "/Root");
                    PathInstallAppIIS = root.Properties["Path"].Value.ToString();
                }
            }

            return PathInstallAppIIS;
        }

        /// <summary>
        /// Escribe en el log del visor de eventos.
        /// </summary>
        /// <param name="message"></param>
        private void RegisterInEventLog(string message)
        {
            // The message is traced first, so it is kept even if writing to the event log fails
            // below.
            Trace.WriteLine(string.Format("INSTALLER ACTION RegisterInEventLog: {0}", message));
            try
            {
                // Checking for and creating an event source usually needs administrative rights;
                // any failure here is caught and only traced.
                if (!System.Diagnostics.EventLog.SourceExists("AQM"))
                {
                    System.Diagnostics.EventLog.CreateEventSource("AQM", "Application");
                }

                System.Diagnostics.EventLog eventLog = new System.Diagnostics.EventLog();
                // Entries go under the "AQM" source, which is registered in the Application log.
                eventLog.Source = "AQM";
                eventLog.WriteEntry(message);
                Trace.WriteLine("INSTALLER ACTION SE CREO UNA ENTRADA EN EL LOG DE WINDOWS");
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format("INSTALLER ACTION ERROR {0}", ex.Message));
            }

        }
        #endregion

    }
}
