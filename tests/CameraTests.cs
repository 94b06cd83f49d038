using System;
using Xunit;

public unsafe class CameraTests : IDisposable
{
    readonly Camera* camera = Module.aep();

    public void Dispose()
    {
        Module.aeq();
    }

    static double Field(Camera* camera, int offset)
    {
        return *(double*)((byte*)camera + offset);
    }

    [Fact]
    public void The_shared_camera_is_made_once_and_sets_a_perspective_projection()
    {
        Assert.True(Module.aep() == camera);
        Module.GlCalls.Clear();
        Module.aes(camera);
        Assert.Equal(new[] { "glMatrixMode(5889)", "glLoadIdentity()", "gluPerspective(45, 1, 1, 3000)", "glMatrixMode(5888)", "glLoadIdentity()" }, Module.GlCalls);
    }

    [Fact]
    public void Pitch_stops_at_its_limits_and_distance_at_1_and_128()
    {
        Module.aev(camera, 0, 10, 1, 1);
        Assert.Equal((double)Module.jz, Field(camera, 8));
        Module.aev(camera, 0, -20, 1, 1);
        Assert.Equal((double)Module.kg, Field(camera, 8));

        Module.aew(camera, 100);
        Assert.Equal(1.0, Field(camera, 16));
        Module.aex(camera, 500);
        Assert.Equal(128.0, Field(camera, 16));
    }

    [Fact]
    public void Letting_go_of_a_tracked_position_keeps_it()
    {
        double x = 4, y = 5, z = 6;
        Tuple* tracked = Module.bof((Tuple*)Heap.New(32), &x, &y, &z);
        Module.aeu(camera, tracked);
        Module.aeu(camera, null);
        Assert.True(Module.TupleEquals((Tuple*)((byte*)camera + 32), tracked));
    }

    [Fact]
    public void Releasing_the_camera_lets_the_next_one_start_fresh()
    {
        Module.aex(camera, 20);
        Module.aeq();
        Camera* next = Module.aep();
        Assert.Equal(new[] { 0.0, 0.0, 10.0 }, new[] { Field(next, 0), Field(next, 8), Field(next, 16) });
    }
}
