// Hardware minigames 1_5 to 1_8 (upside-down keyboard, BSOD info, BSOD operation failed, BSOD file not found).
using System;

internal unsafe partial class Module1
{
    /// <summary>
    /// CMinigame1_5::CMinigame1_5: the model at +4, its image for the sub menu at +8, and the build
    /// byte at +12 set, so that the first draw builds it; every other field starts at 0 (state 0).
    /// </summary>
    internal static CMinigame1_5* Minigame1_5Construct(CMinigame1_5* minigame, CModel* model)
    {
        *(int*)((byte*)minigame + 4) = (int)model;
        *(int*)((byte*)minigame + 8) = (int)cej((CClickableImage*)@new(32), Text("minigame1_5.png"));
        *((byte*)minigame + 12) = 1;
        return minigame;
    }
    internal static void Minigame1_5Draw(CMinigame1_5* minigame, int w, int h) => throw new NotImplementedException("Minigame1_5Draw: CMinigame1_5 draw");

    /// <summary>
    /// CMinigame1_6::CMinigame1_6: the model at +4, its image for the sub menu at +8, and the build
    /// byte at +12 set, so that the first draw builds it; every other field starts at 0 (state 0).
    /// </summary>
    internal static CMinigame1_6* Minigame1_6Construct(CMinigame1_6* minigame, CModel* model)
    {
        *(int*)((byte*)minigame + 4) = (int)model;
        *(int*)((byte*)minigame + 8) = (int)cej((CClickableImage*)@new(32), Text("minigame1_6.png"));
        *((byte*)minigame + 12) = 1;
        return minigame;
    }
    internal static void Minigame1_6Draw(CMinigame1_6* minigame, int w, int h) => throw new NotImplementedException("Minigame1_6Draw: CMinigame1_6 draw");

    /// <summary>
    /// CMinigame1_7::CMinigame1_7: the model at +4, its image for the sub menu at +8, and the build
    /// byte at +12 set, so that the first draw builds it; every other field starts at 0 (state 0).
    /// </summary>
    internal static CMinigame1_7* Minigame1_7Construct(CMinigame1_7* minigame, CModel* model)
    {
        *(int*)((byte*)minigame + 4) = (int)model;
        *(int*)((byte*)minigame + 8) = (int)cej((CClickableImage*)@new(32), Text("minigame1_7.png"));
        *((byte*)minigame + 12) = 1;
        return minigame;
    }
    internal static void Minigame1_7Draw(CMinigame1_7* minigame, int w, int h) => throw new NotImplementedException("Minigame1_7Draw: CMinigame1_7 draw");

    /// <summary>
    /// CMinigame1_8::CMinigame1_8: the model at +4, its image for the sub menu at +8, and the build
    /// byte at +12 set, so that the first draw builds it; every other field starts at 0 (state 0).
    /// </summary>
    internal static CMinigame1_8* Minigame1_8Construct(CMinigame1_8* minigame, CModel* model)
    {
        *(int*)((byte*)minigame + 4) = (int)model;
        *(int*)((byte*)minigame + 8) = (int)cej((CClickableImage*)@new(32), Text("minigame1_8.png"));
        *((byte*)minigame + 12) = 1;
        return minigame;
    }
    internal static void Minigame1_8Draw(CMinigame1_8* minigame, int w, int h) => throw new NotImplementedException("Minigame1_8Draw: CMinigame1_8 draw");
    internal static void cqv(CMinigame1_5Controller* controller, CPoint point) => throw new NotImplementedException("cqv: the controller of CMinigame1_5: onMouseMove");
    internal static void cqw(CMinigame1_5Controller* controller, CPoint point) => throw new NotImplementedException("cqw: the controller of CMinigame1_5: onMouseUp");
    internal static void cqx(CMinigame1_5Controller* controller, CPoint point) => throw new NotImplementedException("cqx: the controller of CMinigame1_5: onMouseDown");
    internal static void cry(CMinigame1_6Controller* controller, CPoint point) => throw new NotImplementedException("cry: the controller of CMinigame1_6: onMouseMove");
    internal static void crz(CMinigame1_6Controller* controller, CPoint point) => throw new NotImplementedException("crz: the controller of CMinigame1_6: onMouseUp");
    internal static void csa(CMinigame1_6Controller* controller, CPoint point) => throw new NotImplementedException("csa: the controller of CMinigame1_6: onMouseDown");
    internal static void csp(CMinigame1_7Controller* controller, CPoint point) => throw new NotImplementedException("csp: the controller of CMinigame1_7: onMouseMove");
    internal static void csq(CMinigame1_7Controller* controller, CPoint point) => throw new NotImplementedException("csq: the controller of CMinigame1_7: onMouseUp");
    internal static void csr(CMinigame1_7Controller* controller, CPoint point) => throw new NotImplementedException("csr: the controller of CMinigame1_7: onMouseDown");
    internal static bool csw(CMinigame1_8* minigame, CPoint point, CPoint target) => throw new NotImplementedException("csw: CMinigame1_8: hit test of a point against a place");
    internal static void cti(CMinigame1_8Controller* controller, CPoint point) => throw new NotImplementedException("cti: the controller of CMinigame1_8: onMouseUp");
    internal static void ctj(CMinigame1_8Controller* controller, CPoint point) => throw new NotImplementedException("ctj: the controller of CMinigame1_8: onMouseDown");
}
