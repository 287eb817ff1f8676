// Stand-in for the TGMT plate-recognition engine (PlateReader and VehiclePlate), the calls that
// AnprManager.cs makes. No recognition model is available here, so every read answers that no
// plate was recognised: empty text, not valid.
using System.Drawing;

namespace TGMT
{
    public class VehiclePlate
    {
        public string text = string.Empty;
        public bool isValid;
    }

    public class PlateReader
    {
        public VehiclePlate Read(Bitmap img)
        {
            return new VehiclePlate();
        }
    }
}
