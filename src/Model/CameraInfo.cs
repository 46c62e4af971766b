/*
 * Holds one camera's type, fixed at construction, and its settable list of resolutions.
 */
using System.Collections.Generic;
using Microsoft.Devices;

namespace SpySuite.Cam.Model
{
    public class CameraInfo
    {
        public CameraInfo(CameraType cameraType)
        {
            CameraType = cameraType;
        }

        public CameraType CameraType { get; private set; }
        public List<Resolution> Resolutions { get; set; }
    }
}
