/*
 * Checks CamLoaderAsync against cameras fitted in the static Camera.Fitted, which both tests
 * share, so each test clears it first to keep the other's entries from changing its result.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.Devices;
using Xunit;

namespace SpySuite.Cam.Tests
{
    public class CamLoaderAsyncTests
    {
        [Fact]
        public async Task LoadCameraAsyncGivesFittedResolutionsOrNull()
        {
            Camera.Fitted.Clear();
            Camera.Fitted[CameraType.Primary] = new[] {new Size(640, 480), new Size(1280, 720)};
            var cameraInfo = await CamLoaderAsync.LoadCameraAsync(CameraType.Primary);
            Assert.Equal(Camera.Fitted[CameraType.Primary], cameraInfo.Resolutions.Select(r => r.Size));
            // A type that is not fitted and a type fitted as null are both expected to load as
            // null.
            Assert.Null(await CamLoaderAsync.LoadCameraAsync(CameraType.FrontFacing));
            Camera.Fitted[CameraType.FrontFacing] = null;
            Assert.Null(await CamLoaderAsync.LoadCameraAsync(CameraType.FrontFacing));
        }

        [Fact]
        public async Task LoadAllCamerasAsyncGivesEachInitializedCameraOnce()
        {
            Camera.Fitted.Clear();
            Camera.Fitted[CameraType.Primary] = new[] {new Size(640, 480)};
            Camera.Fitted[CameraType.FrontFacing] = null;
            var cameraInfoList = await CamLoaderAsync.LoadAllCamerasAsync();
            // Assert.Single fails unless exactly one camera loads, so the null-fitted front camera
            // must be left out.
            Assert.Equal(CameraType.Primary, Assert.Single(cameraInfoList).CameraType);
        }
    }
}
