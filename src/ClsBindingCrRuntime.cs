using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace CR_Print
{
    class ClsBindingCrRuntime
    {
        // In here binding crystal report runtime library by compare with library that install in GAC folder
        public void Binding()
        {
            try
            {
                string CrRuntimeVersion = "";
                string CrRuntimeNet2Gac = "C:\\Windows\\assembly\\GAC_MSIL\\CrystalDecisions.CrystalReports.Engine\\";
                string CrRuntimeNet4Gac = "C:\\Windows\\Microsoft.NET\\assembly\\GAC_MSIL\\CrystalDecisions.CrystalReports.Engine\\";

                if (Directory.Exists(CrRuntimeNet2Gac))
                {
                    string[] dir = Directory.GetDirectories(CrRuntimeNet2Gac);

                    foreach (string path in dir)
                    {
                        var files = Directory.GetFileSystemEntries(path);

                        foreach (var file in files)
                        {
                            string fileName = Path.GetFileName(file);

                            if (fileName == "CrystalDecisions.CrystalReports.Engine.dll")
                            {
                                string dirName = Directory.GetParent(file).ToString();
                                // Strips the parent path so only the version folder's own name is
                                // left.
                                dirName = dirName.Replace(Directory.GetParent(dirName).ToString() + "\\", "");
                                string[] nameParts = dirName.Split('_');
                                // The older shared folder names each version folder starting with
                                // the version itself, so the first underscore-separated part is
                                // taken.
                                CrRuntimeVersion = nameParts[0];
                            }
                        }
                    }
                }

                // Checked after the older folder, so a version found here replaces one found
                // there; across several version folders the last one enumerated wins.
                if (Directory.Exists(CrRuntimeNet4Gac))
                {
                    string[] dir = Directory.GetDirectories(CrRuntimeNet4Gac);

                    foreach (string path in dir)
                    {
                        var files = Directory.GetFileSystemEntries(path);

                        foreach (var file in files)
                        {
                            string fileName = Path.GetFileName(file);

                            if (fileName == "CrystalDecisions.CrystalReports.Engine.dll")
                            {
                            string dirName = Directory.GetParent(file).ToString();
                            dirName = dirName.Replace(Directory.GetParent(dirName).ToString() + "\\", "");
                            string[] nameParts = dirName.Split('_');
                            // The second-level folder here is named like
                            // "4.0_<version>_<culture>_<token>", so the version is the part after
                            // the first underscore.
                            CrRuntimeVersion = nameParts[1];
                            }
                        }
                    }
                }

               // Empty means the engine assembly was found in neither shared folder.
               if (!string.IsNullOrEmpty(CrRuntimeVersion))
               {
                    BindingRedirectionChangeVersion(CrRuntimeVersion);
               }
               else
               {
                    MessageBox.Show("Crystal Report Runtime is not install.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
               }
           }
            catch (Exception)
            {
                throw;
            }
        }

        //This function for chage version of Crystal runtime in configuration file
        private static void BindingRedirectionChangeVersion(string version)
        {        
            // The file name is fixed, so this only works when the running executable is
            // CR_Print.exe.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CR_Print.exe.config");

            // load the configuration file into an XmlDocument so that
            // we can edit it. The file sits in the same directory as the executable 

            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(file);
            }
            catch (FileNotFoundException)
            {
                // A missing config file is not an error; nothing is changed.
                return;
            }
            // create a namespace manager so that we can search properly.
            XmlNamespaceManager manager = new XmlNamespaceManager(doc.NameTable);
            manager.AddNamespace("bindings", "urn:schemas-microsoft-com:asm.v1");
            // check for existing entry. Each dll that is redirected(per
            // configuration) needs an assemblyIdentity, which includes
            // the old version, and a bindingRedirect, which includes
            // the new version.
            XmlNode root = doc.DocumentElement;

            // The prefix must be bound to the assembly-binding namespace; without it the query
            // matches no bindingRedirect elements in a standard config.
            XmlNodeList redirects = root.SelectNodes("//bindings:bindingRedirect", manager);

            if (redirects == null)
            {
                throw new Exception("Invalid Configuration File");
            }
            foreach (XmlNode redirect in redirects)
            {
                // Every redirect must carry newVersion, otherwise the whole update stops before
                // anything is saved.
                XmlNode newVersion = redirect.SelectSingleNode("@newVersion");

                if (newVersion == null)
                {
                    throw new Exception("Invalid Configuration File");
                }
                // update existing redirect tag
                newVersion.Value = version;

            }

            // save our changes
            doc.Save(file);
        }
    }
}
