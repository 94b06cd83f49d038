/*
 * Takes the shared camera once per test and releases it in Dispose, so each test starts from a
 * freshly made camera. Yaw, pitch and distance are read as doubles at +0, +8 and +16.
 */
using System;
using Xunit;

public unsafe class CameraTests : IDisposable
{
    readonly Camera* camera = Module.CameraInstance();

    public void Dispose()
    {
        Module.CameraRelease();
    }

    static double Field(Camera* camera, int offset)
    {
        return *(double*)((byte*)camera + offset);
    }

    [Fact]
    public void The_shared_camera_is_made_once_and_sets_a_perspective_projection()
    {
        Assert.True(Module.CameraInstance() == camera);
        Module.GlCalls.Clear();
        Module.CameraSetPerspective(camera);
        // 5889 and 5888 are OpenGL's projection and modelview matrix modes, so the projection is
        // set first and the modelview is then reset.
        Assert.Equal(new[] { "glMatrixMode(5889)", "glLoadIdentity()", "gluPerspective(45, 1, 1, 3000)", "glMatrixMode(5888)", "glLoadIdentity()" }, Module.GlCalls);
    }

    [Fact]
    public void Pitch_stops_at_its_limits_and_distance_at_1_and_128()
    {
        // In a 1 by 1 window a pitch step of 10 overshoots the limit, so pitch clamps to MaxPitch,
        // and the step of -20 clamps it to MinPitch.
        Module.CameraRotate(camera, 0, 10, 1, 1);
        Assert.Equal((double)Module.MaxPitch, Field(camera, 8));
        Module.CameraRotate(camera, 0, -20, 1, 1);
        Assert.Equal((double)Module.MinPitch, Field(camera, 8));

        // Zooming stops at a distance of 1 going in and 128 going out.
        Module.CameraZoomIn(camera, 100);
        Assert.Equal(1.0, Field(camera, 16));
        Module.CameraZoomOut(camera, 500);
        Assert.Equal(128.0, Field(camera, 16));
    }

    [Fact]
    public void Letting_go_of_a_tracked_position_keeps_it()
    {
        double x = 4, y = 5, z = 6;
        Tuple* tracked = Module.TupleConstruct((Tuple*)Heap.New(32), &x, &y, &z);
        Module.CameraTrack(camera, tracked);
        Module.CameraTrack(camera, null);
        // The tracked position is kept in the Tuple at +32.
        Assert.True(Module.TupleEquals((Tuple*)((byte*)camera + 32), tracked));
    }

    [Fact]
    public void Releasing_the_camera_lets_the_next_one_start_fresh()
    {
        Module.CameraZoomOut(camera, 20);
        Module.CameraRelease();
        Camera* next = Module.CameraInstance();
        // A new camera starts with yaw 0, pitch 0 and distance 10, whatever the zoom was before
        // the release.
        Assert.Equal(new[] { 0.0, 0.0, 10.0 }, new[] { Field(next, 0), Field(next, 8), Field(next, 16) });
    }
}
