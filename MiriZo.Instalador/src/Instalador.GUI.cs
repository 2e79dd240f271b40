/*
 * Declares private delegate types on the installer form, one for each kind of update the form
 * makes: configuration, report-tool XML, XML creation, enabled state, licence and client-version
 * labels, progress, tree text and server.
 */
using System.Windows.Forms;

namespace MiriZo.Instalador
{
    public partial class Instalador : Form
    {
        private delegate void configurarConfigCallback();

        private delegate void configurarXMLReportToolsCallback(string ruta);

        private delegate void crearXMLCallback();

        private delegate void setEnabledCallback(bool enabled);

        private delegate void setLblMensajeLicenciaCallback(string textMostrar);

        private delegate void setLblVersionClienteCallback(string textMostrar);

        /// <summary>
        /// Callers may omit the two flags; each then defaults to false.
        /// </summary>
        private delegate void setProgressCallback(string mensaje, bool error = false, bool finalizaOK = false);

        private delegate void setTextArbolCallback(string nodoPrimario, string nodoSecundario, string textoMostrar);

        private delegate void setTextServidorCallback(string servidor);
    }
}
