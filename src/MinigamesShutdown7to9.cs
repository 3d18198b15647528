// Must-shut-down minigames 2_7 to 2_9 (format countdown, power-off button, after-effect off shutdown).
using System;

internal unsafe partial class Module1
{
    /// <summary>
    /// CMinigame2_7::CMinigame2_7: the model at +4, its image for the sub menu at +8, and the build
    /// byte at +12 set, so that the first draw builds it; every other field starts at 0 (state 0).
    /// </summary>
    internal static CMinigame2_7* Minigame2_7Construct(CMinigame2_7* minigame, CModel* model)
    {
        *(int*)((byte*)minigame + 4) = (int)model;
        *(int*)((byte*)minigame + 8) = (int)cej((CClickableImage*)@new(32), Text("minigame2_7.png"));
        *((byte*)minigame + 12) = 1;
        return minigame;
    }
    internal static void Minigame2_7Draw(CMinigame2_7* minigame, int w, int h) => throw new NotImplementedException("Minigame2_7Draw: CMinigame2_7 draw");

    /// <summary>
    /// CMinigame2_8::CMinigame2_8: the model at +4, its image for the sub menu at +8, and the build
    /// byte at +12 set, so that the first draw builds it; every other field starts at 0 (state 0).
    /// </summary>
    internal static CMinigame2_8* Minigame2_8Construct(CMinigame2_8* minigame, CModel* model)
    {
        *(int*)((byte*)minigame + 4) = (int)model;
        *(int*)((byte*)minigame + 8) = (int)cej((CClickableImage*)@new(32), Text("minigame2_8.png"));
        *((byte*)minigame + 12) = 1;
        return minigame;
    }

    /// <summary>
    /// CMinigame2_9::CMinigame2_9: the model at +4, its image for the sub menu at +8, and the build
    /// byte at +12 set, so that the first draw builds it; every other field starts at 0 (state 0).
    /// </summary>
    internal static CMinigame2_9* Minigame2_9Construct(CMinigame2_9* minigame, CModel* model)
    {
        *(int*)((byte*)minigame + 4) = (int)model;
        *(int*)((byte*)minigame + 8) = (int)cej((CClickableImage*)@new(32), Text("minigame2_9.png"));
        *((byte*)minigame + 12) = 1;
        return minigame;
    }
    internal static void Minigame2_9Draw(CMinigame2_9* minigame, int w, int h) => throw new NotImplementedException("Minigame2_9Draw: CMinigame2_9 draw");
    internal static bool cyw(CMinigame2_7* minigame, CPoint target, CPoint point) => throw new NotImplementedException("cyw: CMinigame2_7: hit test of a point against a place");
    internal static void czh(CMinigame2_7Controller* controller, CPoint point) => throw new NotImplementedException("czh: the controller of CMinigame2_7: onMouseMove");
    internal static void czi(CMinigame2_7Controller* controller, CPoint point) => throw new NotImplementedException("czi: the controller of CMinigame2_7: onMouseUp");
    internal static void czj(CMinigame2_7Controller* controller, CPoint point) => throw new NotImplementedException("czj: the controller of CMinigame2_7: onMouseDown");
    internal static void czl(CMinigame2_8* minigame) => throw new NotImplementedException("czl: CMinigame2_8: build of its images, buttons and texts");
    internal static void czn(CMinigame2_8* minigame, int w, int h) => throw new NotImplementedException("czn: CMinigame2_8: layout of its parts for the screen size");
    internal static bool czo(CMinigame2_8* minigame, CPoint point, CPoint target) => throw new NotImplementedException("czo: CMinigame2_8: hit test of a point against a place");
    internal static void dad(CMinigame2_8Controller* controller, CPoint point) => throw new NotImplementedException("dad: the controller of CMinigame2_8: onMouseMove");
    internal static void dae(CMinigame2_8Controller* controller, CPoint point) => throw new NotImplementedException("dae: the controller of CMinigame2_8: onMouseUp");
    internal static void daf(CMinigame2_8Controller* controller, CPoint point) => throw new NotImplementedException("daf: the controller of CMinigame2_8: onMouseDown");
    internal static bool dak(CMinigame2_9* minigame, CPoint point, CPoint target) => throw new NotImplementedException("dak: CMinigame2_9: hit test of a point against a place");
    internal static void dav(CMinigame2_9Controller* controller, CPoint point) => throw new NotImplementedException("dav: the controller of CMinigame2_9: onMouseUp");
    internal static void daw(CMinigame2_9Controller* controller, CPoint point) => throw new NotImplementedException("daw: the controller of CMinigame2_9: onMouseDown");
}
