/*
 * Declares private delegate types inside the partial MainForm1 class. Their signatures fit a focus
 * query, string getters and setters, a DataTable source setter and a visibility toggle, which can
 * be handed to Control.Invoke to make the call on the UI thread.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Devices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Management;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Channels;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Windows.Forms;
using scr = LorveLio;

namespace LorveLio
{
    public partial class MainForm1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Takes no arguments and returns a bool, so a boolean query can be passed to Invoke and
        /// its result read back.
        /// </summary>
        private delegate bool getFocusedCallback();
        private delegate void SetTextCallback(string text);
        private delegate string getTextCallback();
        private delegate void SetDataSource(System.Data.DataTable table);
        private delegate void SetPictureVisible(bool visible);
        /// <summary>
        /// Has the same shape as getTextCallback: no arguments and a string result.
        /// </summary>
        private delegate string GetSetCa();
    }
}
