/*
 * Probes the device's cameras for their supported photo resolutions. A static constructor gathers
 * every CameraType value by reflection and creates one shared VideoBrush. LoadCameraAsync opens a
 * PhotoCamera, sets it as the brush's source, waits for its Initialized event, and reads
 * AvailableResolutions if initialization succeeded. LoadAllCamerasAsync runs that probe for one
 * camera type at a time and keeps only the results that are not null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Devices;
using SpySuite.Cam.Model;

namespace SpySuite.Cam
{
    public static class CamLoaderAsync
    {
        private static readonly VideoBrush dummyBrush;
        private static readonly CameraType[] allCameraTypes;

        static CamLoaderAsync()
        {
            dummyBrush = new VideoBrush();
            // Reads the enum's public fields by reflection, and Distinct drops any value that
            // appears more than once.
            allCameraTypes = typeof(CameraType).GetFields()
                .Select(fieldInfo => (CameraType) fieldInfo.GetValue(default(CameraType))).Distinct().ToArray();
        }

        public static async Task<CameraInfo> LoadCameraAsync(CameraType cameraType)
        {
            // Unsupported types yield null, which LoadAllCamerasAsync leaves out of its list.
            if (!Camera.IsCameraTypeSupported(cameraType)) return null;

            var autoEvent = new AutoResetEvent(false);
            CameraOperationCompletedEventArgs result = null;
            EventHandler<CameraOperationCompletedEventArgs> handler = (sender, e) =>
                                                                          {
                                                                              result = e;
                                                                              autoEvent.Set();
                                                                          };

            var camera = new PhotoCamera(cameraType);
            camera.Initialized += handler;
            dummyBrush.SetSource(camera);

            // The blocking WaitOne runs on a pool thread, so the caller's thread stays free while
            // the Initialized handler sets the event.
            await TaskEx.Run(() => autoEvent.WaitOne());

            camera.Initialized -= handler;
            autoEvent.Dispose();
            CameraInfo cameraInfo = null;
            if (result.Succeeded)
            {
                cameraInfo = new CameraInfo(cameraType)
                                 {
                                     Resolutions =
                                         camera.AvailableResolutions.Select(s => new Resolution {Size = s}).ToList()
                                 };
            }
            // Replaces the camera as the shared brush's source before disposing it, so the next
            // probe can use the brush.
            dummyBrush.SetSource(new MediaElement());
            camera.Dispose();

            return cameraInfo;
        }

        public static async Task<List<CameraInfo>> LoadAllCamerasAsync()
        {
            var cameraInfoList = new List<CameraInfo>();
            // Each probe is awaited before the next one starts, so the shared brush holds only one
            // camera at a time.
            foreach (var cameraType in allCameraTypes.Where(Camera.IsCameraTypeSupported).ToList())
            {
                var cameraInfo = await LoadCameraAsync(cameraType);
                if (cameraInfo != null)
                {
                    cameraInfoList.Add(cameraInfo);
                }
            }
            return cameraInfoList;
        }
    }
}
