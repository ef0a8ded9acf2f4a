/*
 * Opens scene 001 and advances it with waits and simulated touches, then checks the camera's world
 * transform and its scripts' fields. The intro glide is checked first, then the one-finger turn
 * used in ROMA status. Also checked are the orbit and pinch zoom used in OTHERCHURCH status, and
 * reading data.json from the persistent folder.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class ChurchTests
{
    /// <summary>
    /// The tolerance is ±0.01. Angles come back from eulerAngles in the 0..360 range, so a pitch of
    /// -4 degrees is expected as 356.
    /// </summary>
    static void Near(float expected, float actual) => Assert.InRange(actual, expected - 0.01f, expected + 0.01f);

    [Fact]
    public void IntroGlidesToTheEndPositionThenHandsOverToTouch()
    {
        App.Open("001");
        var camera = GameObject.Find("Camera").transform;
        App.Run("wait 2.9");
        // At 2.9 seconds the glide is still high; after 8.2 seconds in all it has reached its end
        // pose.
        Near(20, camera.position.y);
        App.Run("wait 5.3");
        Near(1.5f, camera.position.y);
        Near(-12, camera.position.z);
        Near(10, camera.eulerAngles.x);
        Near(30, camera.eulerAngles.y);
        // At the end of the glide touch control is still off; it comes on within the next 0.4
        // seconds.
        Assert.False(App.Get<CameraRotate>("Camera").enabled);
        App.Run("wait 0.4");
        Assert.True(App.Get<CameraRotate>("Camera").enabled);
        Assert.True(App.Get<FingerControl>("Camera").enabled);
        Near(10, camera.eulerAngles.x);
        Near(30, camera.eulerAngles.y);
    }

    [Fact]
    public void ChurchCameraTurnsWithOneFingerAndKeepsItsHeight()
    {
        App.Open("001");
        var camera = GameObject.Find("Camera").transform;
        App.Run("wait 9", "touch 100 100", "touch 110 100");
        // x: 150 + 100 * 5 + 10 * 5 = 700; y: 50 - 100 * 2.4 = -190, clamped to -20; both scaled by 0.2.
        Near(356, camera.eulerAngles.x);
        Near(140, camera.eulerAngles.y);
        Near(1.5f, camera.position.y);
        Near(-12, camera.position.z);
        // A 0.4 pixel move would add 0.4 × 5 × 0.2 = 0.4 degrees, far beyond the tolerance, so an
        // unchanged 140 shows that such a small move is ignored.
        App.Run("touch 110.4 100");
        Near(140, camera.eulerAngles.y);
    }

    [Fact]
    public void ChurchCameraIgnoresTouchOutsideRoma()
    {
        App.Open("001");
        App.Run("wait 9");
        App.Get<StatusControl>("ControlObject").Status = StatusControl.ActionStatus.OTHERCHURCH;
        var rotate = App.Get<CameraRotate>("Camera");
        App.Run("touch 100 100");
        // Outside ROMA the touch leaves CameraRotate's starting 150 and 50 untouched.
        Near(150, rotate.x);
        Near(50, rotate.y);
    }

    [Fact]
    public void OrbitCameraCirclesTheChurch()
    {
        App.Open("001");
        App.Get<StatusControl>("ControlObject").Status = StatusControl.ActionStatus.OTHERCHURCH;
        var camera = GameObject.Find("Camera").transform;
        App.Run("wait 9", "touch 100 400");
        // x: 165 + 100 * 5 = 665; y: 0 - 400 * 2.4 = -960, wrapped once to -600 and clamped to -20.
        Near(340, camera.eulerAngles.x);
        Near(305, camera.eulerAngles.y);
        Near(10, Vector3.Distance(camera.position, GameObject.Find("Church").transform.position));
    }

    [Fact]
    public void OrbitIgnoresTheBottomStripAndZoomsByPinch()
    {
        App.Open("001");
        App.Get<StatusControl>("ControlObject").Status = StatusControl.ActionStatus.OTHERCHURCH;
        var finger = App.Get<FingerControl>("Camera");
        App.Run("wait 9", "touch 100 200");
        // 165 is the orbit's starting x used in the sum above, so a touch at height 200 moved
        // nothing, where one at 400 did.
        Near(165, finger.x);
        // The two fingers spread from 100 apart to 200 apart, and the distance changes from 10 to
        // 9.9.
        App.Run("touch 100 500 200 500", "touch 50 500 250 500");
        Near(9.9f, finger.distance);
        // Pinching in only zooms out while the distance is under 8.
        App.Run("touch 100 500 200 500");
        Near(9.9f, finger.distance);
    }

    [Fact]
    public void HouseDataIsReadFromThePersistentFolder()
    {
        string path = Application.persistentDataPath + "/data.json";
        // With no data.json, HouseData stays null.
        File.Delete(path);
        App.Open("001");
        App.Run("wait 0.1");
        Assert.Null(App.Get<ReadFile>("ReadFile").HouseData);
        File.WriteAllText(path, "{\"kHouseID\":\"h1\",\"houseWalls\":[{\"KWallID\":\"w1\",\"KWallLength\":3.5,\"KWallCenterStartPoint\":{\"x\":1,\"y\":2}}]}");
        try
        {
            App.Open("001");
            App.Run("wait 0.1");
            var house = App.Get<ReadFile>("ReadFile").HouseData;
            Assert.Equal("h1", house.kHouseID);
            Assert.Equal("w1", house.houseWalls[0].KWallID);
            Assert.Equal(3.5f, house.houseWalls[0].KWallLength);
            Assert.Equal(2f, house.houseWalls[0].KWallCenterStartPoint.y);
            // The path is built with a double slash; the file's text has to end with "test" and a
            // newline.
            Assert.EndsWith("test\n", File.ReadAllText(Application.persistentDataPath + "//FileName.txt"));
        }
        finally
        {
            // The folder is shared by every run, so the file is removed for later tests that open
            // 001.
            File.Delete(path);
        }
    }
}
