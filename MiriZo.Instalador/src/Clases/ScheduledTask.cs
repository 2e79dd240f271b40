/*
 * Reads task definitions from ScheduledTask.xml under the install folder and registers each one
 * with the Windows Task Scheduler through SchTasks.exe. Each Task element is checked for a name,
 * executable and frequency. Its executable must exist on disk before anything is changed. Any
 * scheduler entry with the same name is deleted first, then recreated from the element's schedule
 * fields and its Parameters children. Both SchTasks calls are run one after the other and waited
 * on, so deletion always finishes before creation.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml;

namespace MiriZo.Instalador.Clases
{
    public class ScheduledTask
    {
        public ScheduledTask()
        {
        }

        /// <summary>
        /// Both arguments are used unchanged except the connection string, which is reshaped once
        /// and then appended to the arguments of any task whose ConnectionString parameter is 1.
        /// </summary>
        public void ReadXMLScheduledTask(string rutaInstalacion, string connectionString)
        {
            //La cadena de conexion proveniente del setup viene asi: "Data Source=172.31.24.22\MSSQLSERVER2014;Initial Catalog=AtlasProduccion;Persist Security Info=True;User ID=sa"
            //Ahora necesitamos que sea asi: "data source=172.31.24.22\MSSQLSERVER2014|initial catalog=AtlasProduccion|persist security info=True|user id=sa"            
            string connectionStringXML = connectionString.Replace(" ", "|");

            string rutaArchivoXML = Path.Combine(rutaInstalacion, "AtlasCS\\Tecnico\\TareasProgramadas\\ScheduledTask.xml");

            // With no XML file the method returns without touching the scheduler.
            if (File.Exists(rutaArchivoXML))
            {
                // create a new XmlDocument   
                XmlDocument ArchivoXML = new XmlDocument();
                // A null resolver stops Load from fetching external DTDs or entities referenced by
                // the file.
                ArchivoXML.XmlResolver = null;

                // load the file.  
                ArchivoXML.Load(rutaArchivoXML);

                //Consultamos la raiz del archivo
                XmlNodeList ScheduledTaskList = ArchivoXML.GetElementsByTagName("ScheduledTask");

                // Only the first ScheduledTask element is read, and Task elements are matched at
                // any depth beneath it.
                XmlNodeList taskList = ((XmlElement)ScheduledTaskList[0]).GetElementsByTagName("Task");

                foreach (XmlElement xmlElem in taskList)
                {
                    // Name, ExePath and Frequency must each exist as child elements, because [0]
                    // is dereferenced directly.
                    string name = xmlElem.GetElementsByTagName("Name")[0].InnerText;
                    // A relative ExePath is resolved against the install folder; a rooted one is
                    // kept as is by Path.Combine.
                    string exePath = !string.IsNullOrEmpty(xmlElem.GetElementsByTagName("ExePath")[0].InnerText) ? Path.Combine(rutaInstalacion, xmlElem.GetElementsByTagName("ExePath")[0].InnerText) : string.Empty;
                    // Upper-casing lets the switch below and the /sc argument accept any casing
                    // from the XML.
                    string frequency = xmlElem.GetElementsByTagName("Frequency")[0].InnerText.ToUpper();
                    //Si no existe alguno de los parámetros de repetición, de frecuencia o de la ruta del ejecutable... pues no haga nada
                    if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(exePath) || string.IsNullOrEmpty(frequency))
                        continue;

                    // Inner quotes are removed before wrapping, so My "Job" becomes "My Job" as
                    // one argument.
                    string taskName = "\"" + name.Replace("\"", string.Empty) + "\"";

                    //Borramos las entradas de tareas programadas que ya existan y que tengan el mismo nombre.
                    if (File.Exists(exePath))
                    {
                        // The exit code is not read, so deleting a task that does not exist does
                        // not stop the creation step.
                        Process processDelete = new Process();
                        ProcessStartInfo startInfoDelete = new ProcessStartInfo("SchTasks.exe");
                        startInfoDelete.UseShellExecute = false;
                        startInfoDelete.Arguments = "/delete /tn " + taskName + " /f";
                        processDelete.StartInfo = startInfoDelete;
                        processDelete.Start();
                        processDelete.WaitForExit();
                        processDelete.Close();

                        //Acá los datos que se ponen en la creacion de la tarea
                        string repeat = " /mo " + (!string.IsNullOrEmpty(xmlElem.GetElementsByTagName("Repeat")[0].InnerText) ? xmlElem.GetElementsByTagName("Repeat")[0].InnerText : "1");

                        string dates = string.Empty;
                        // ONCE drops /mo; WEEKLY and MONTHLY add /d from TaskDay or DayInMonth;
                        // every other frequency keeps /mo and gets no /d.
                        switch (frequency)
                        {
                            case "ONCE":
                                repeat = string.Empty;
                                break;
                            case "WEEKLY":
                                dates = " /d " + xmlElem.GetElementsByTagName("TaskDay")[0].InnerText;
                                break;
                            case "MONTHLY":
                                dates = " /d " + xmlElem.GetElementsByTagName("DayInMonth")[0].InnerText;
                                break;
                        }
                        //Variable usada en caso de que la tarea se programe para ejecutarse a la 0 hora, enviando un valor entre las 6 horas y las 18 horas del dia
                        Random rdm = new Random();

                        // An hour of "0" becomes a random hour from 6 to 17, because Next excludes
                        // its upper bound; "7" pads to "07".
                        string startHour = !string.IsNullOrEmpty(xmlElem.GetElementsByTagName("Hour")[0].InnerText) ?
                            xmlElem.GetElementsByTagName("Hour")[0].InnerText == "0" ? rdm.Next(6, 18).ToString().PadLeft(2, '0') : xmlElem.GetElementsByTagName("Hour")[0].InnerText.PadLeft(2, '0')
                            : string.Empty;

                        // A minute of "0" becomes a random minute from 0 to 59.
                        string startMinute = !string.IsNullOrEmpty(xmlElem.GetElementsByTagName("Minute")[0].InnerText) ?
                            xmlElem.GetElementsByTagName("Minute")[0].InnerText == "0" ? rdm.Next(0, 60).ToString().PadLeft(2, '0') : xmlElem.GetElementsByTagName("Minute")[0].InnerText.PadLeft(2, '0')
                            : string.Empty;

                        // /st is added when either part is present; an empty minute with hour 7
                        // yields " /st 07:".
                        string startTime = (!string.IsNullOrEmpty(startHour) || !string.IsNullOrEmpty(startMinute)) ? " /st " + startHour + ":" + startMinute : string.Empty;

                        // The Date text is passed to /sd without any reformatting.
                        string startDate = !string.IsNullOrEmpty(xmlElem.GetElementsByTagName("Date")[0].InnerText) ? " /sd " + xmlElem.GetElementsByTagName("Date")[0].InnerText : string.Empty;


                        //Consultamos los argumentos que se le pondrán al ejecutable de la tarea
                        string args = string.Empty;
                        if (xmlElem.GetElementsByTagName("Parameters")[0].ChildNodes.Count > 0)
                        {
                            // Children are appended in document order, each preceded by one space.
                            for (int i = 0; i < xmlElem.GetElementsByTagName("Parameters")[0].ChildNodes.Count; i++)
                            {
                                string currentvalor = xmlElem.GetElementsByTagName("Parameters")[0].ChildNodes.Item(i).InnerText;
                                if (xmlElem.GetElementsByTagName("Parameters")[0].ChildNodes.Item(i).Name.Equals("ConnectionString"))
                                {
                                    // ConnectionString and BasePath hold a flag, and
                                    // Convert.ToInt16 throws if it is not numeric; only 1 appends
                                    // the value.
                                    args = args + (Convert.ToInt16(currentvalor) == 1 ? " " + connectionStringXML : string.Empty);
                                }
                                else
                                    if (xmlElem.GetElementsByTagName("Parameters")[0].ChildNodes.Item(i).Name.Equals("BasePath"))
                                {
                                    args = args + (Convert.ToInt16(currentvalor) == 1 ? " " + rutaInstalacion : string.Empty);
                                }
                                else
                                {
                                    // Other children contribute their own text, and empty ones are
                                    // skipped.
                                    args = args + (!string.IsNullOrEmpty(currentvalor) ? " " + currentvalor : string.Empty);
                                }
                            }
                        }

                        //Creamos la tarea
                        Process processUpdate = new Process();
                        ProcessStartInfo startUpdateInfo = new ProcessStartInfo("SchTasks.exe");
                        startUpdateInfo.UseShellExecute = false;
                        // For exePath C:\A\b.exe, args " x" and DAILY at 07:30, this yields /tr
                        // "\"C:\A\b.exe\" x " /sc DAILY /mo 1 /st 07:30, run as SYSTEM at highest
                        // level.
                        startUpdateInfo.Arguments = "/Create /f /RU \"SYSTEM\" /RL HIGHEST /tn " + taskName + " /tr \"\\\"" +
                             exePath + "\\\"" + args + " \" /sc " + frequency + repeat + dates + startDate + startTime;

                        processUpdate.StartInfo = startUpdateInfo;
                        processUpdate.Start();
                        // Waiting keeps tasks registered one at a time, in the order they appear
                        // in the file.
                        processUpdate.WaitForExit();                        
                        processUpdate.Close();
                    }

            }
        }
        }
    }
}
