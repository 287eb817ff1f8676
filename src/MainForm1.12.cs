using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar.SuperGrid;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Smo.Agent;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Devices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NetSDKCS;
using PlaySDKCS;
using PlaySDKCS.PlayMethod.Stream;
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
using TimeConvert;
using VietANPR;
using VietANPR.Models;
using VietANPR.Models.Bod;
using VietANPR.Models.Phuoc;
using VietANPR.Response;
using GardeNex;
using LorveLio.RenvarexBOD;
using LorveLio.Entity;
using LorveLio.Entity.Repositories;
using LorveLio.SYS;
using LorveLio.Utils;
using scr = LorveLio;

namespace LorveLio
{
    public partial class MainForm1 : System.Windows.Forms.Form
    {
        private delegate bool getFocusedCallback();
        private delegate void SetTextCallback(string text);
        private delegate string getTextCallback();
        private delegate void SetDataSource(System.Data.DataTable table);
        private delegate void SetPictureVisible(bool visible);
        private delegate string GetSetCa();
    }
}
