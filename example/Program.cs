// Drives the module's own code through one small battle turn and prints what came back.
using System;
using System.Globalization;

internal static unsafe class Program
{
    static void Main()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

        // A 2-by-2 site grid: one row of two site tiles, copied into both rows of the grid.
        SiteTile** sites = (SiteTile**)Module.@new(8);
        *(int*)sites = (int)Module.SiteTileConstruct((SiteTile*)Module.@new(32), 0.5, 0, 0, 1, 1);
        *(int*)((byte*)sites + 4) = (int)Module.SiteTileConstruct((SiteTile*)Module.@new(32), 1.0, 0, 1, 1, 3);
        std.TileRow* row = (std.TileRow*)Module.@new(16);
        Module.TileRowBuy(row, 2);
        *(int*)((byte*)row + 8) = (int)Module.TileRowUninitializedCopy(row, sites, (SiteTile**)((byte*)sites + 8), (SiteTile**)*(int*)((byte*)row + 4));
        std.TileRow* grid = (std.TileRow*)Module.@new(32);
        Module.UninitializedFillTileRows(grid, 2, row, null);
        BattleTile* tile = Module.BattleTileConstruct((BattleTile*)Module.@new(4), (SiteTile*)*(int*)*(int*)((byte*)grid + 4));

        // A tinted unit is defeated, then revived.
        BattleObjUnit* unit = (BattleObjUnit*)Module.@new(68);
        Color* tint = (Color*)Module.@new(40);
        *Module.ColorRed(tint) = 1;
        *Module.ColorGreen(tint) = 0.5;
        *Module.ColorBlue(tint) = 0.25;
        *Module.ColorAlpha(tint) = 1;
        Module.BattleObjSetTint((BattleObj*)unit, tint);
        Module.BattleObjUnitDefeat(unit);
        Module.BattleObjUnitRevive(unit, 25);

        // An action asks its targeting range for targets, then is torn down.
        Action* action = Module.ActionConstruct((Action*)Module.@new(12), (Targeter*)Module.@new(4), (Targeter*)Module.@new(4), (Effect*)Module.@new(4));
        std.BattleTileList* targets = Module.TargeterGetTargets((Targeter*)*(int*)action, (std.BattleTileList*)Module.@new(12), tile, null);
        int targetCount = *(int*)((byte*)targets + 8);
        Module.BattleTileListDestruct(targets);
        Module.ActionDestruct(action);

        // The shared camera sets the projection, turns and zooms in.
        Camera* camera = Module.CameraInstance();
        Module.CameraSetPerspective(camera);
        Module.CameraRotate(camera, 32, 48, 640, 480);
        Module.CameraZoomIn(camera, 4);
        double yaw = *(double*)camera, pitch = *(double*)((byte*)camera + 8), distance = *(double*)((byte*)camera + 16);
        Module.CameraRelease();

        // A texture is bound through the shared loader's lifetime and a textured triangle drawn.
        Module.TextureLoaderInstance();
        Texture* texture = Module.TextureConstruct((Texture*)Module.@new(24), 2, 2, 24, (byte*)Module.@new(12));
        Module.TextureBind(texture, false);
        Vertex*[] corners = new Vertex*[3];
        Normal* up = (Normal*)Module.@new(32);
        double zero = 0, one = 1;
        Module.TupleConstruct((Tuple*)up, &zero, &one, &zero);
        for (int i = 0; i < 3; i++)
        {
            corners[i] = (Vertex*)Module.@new(56);
            *Module.VertexX(corners[i]) = i == 1 ? 1 : 0;
            *Module.VertexY(corners[i]) = 0;
            *Module.VertexZ(corners[i]) = i == 2 ? 1 : 0;
            *Module.VertexU(corners[i]) = i == 1 ? 1 : 0;
            *Module.VertexV(corners[i]) = i == 2 ? 1 : 0;
        }
        Module.DrawTriangle(Module.ConstructTriangle((Triangle*)Module.@new(24), corners[0], corners[1], corners[2], up, up, up));
        Module.TextureDeletingDestruct(texture, 1u);
        Module.TextureLoaderRelease();

        Console.WriteLine("unit health: " + Module.BattleObjUnitHealth(unit) + (Module.BattleObjUnitIsDefeated(unit) ? " (defeated)" : ""));
        Console.WriteLine("camera yaw " + yaw.ToString("0.###") + ", pitch " + pitch.ToString("0.###") + ", distance " + distance);
        Console.WriteLine("targets: " + targetCount);
        Console.WriteLine("OpenGL calls:");
        foreach (string call in Module.GlCalls)
        {
            Console.WriteLine("  " + call);
        }
    }
}
