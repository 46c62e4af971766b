/*
 * Fits cameras from the command-line arguments into Camera.Fitted, then prints each loaded
 * camera's type and resolutions.
 */
#:project ../src/Cam.csproj
using System.Windows;
using Microsoft.Devices;
using SpySuite.Cam;

foreach (var arg in args)
{
    var parts = arg.Split('=');
    // Primary=640x480,1280x720 fits two sizes, while an empty value, as in FrontFacing=, fits
    // null.
    Camera.Fitted[Enum.Parse<CameraType>(parts[0])] = parts[1] == "" ? null : parts[1].Split(',')
        .Select(s => s.Split('x')).Select(d => new Size(double.Parse(d[0]), double.Parse(d[1]))).ToArray();
}
foreach (var cameraInfo in await CamLoaderAsync.LoadAllCamerasAsync())
{
    Console.WriteLine(cameraInfo.CameraType + ": " +
                      string.Join(", ", cameraInfo.Resolutions.Select(r => r.Size.Width + "x" + r.Size.Height)));
}
