// Hardware minigames 1_1 to 1_4 (crosshairs, cable unplugging, floppy disk insertion, trashing disk).
using System;

internal unsafe partial class Module1
{
    /// <summary>
    /// CMinigame1_1::CMinigame1_1: the model at +4, its image for the sub menu at +8, and the build
    /// byte at +12 set, so that the first draw builds it; every other field starts at 0 (state 0).
    /// </summary>
    internal static CMinigame1_1* Minigame1_1Construct(CMinigame1_1* minigame, CModel* model)
    {
        *(int*)((byte*)minigame + 4) = (int)model;
        *(int*)((byte*)minigame + 8) = (int)cej((CClickableImage*)@new(32), Text("minigame1_1.png"));
        *((byte*)minigame + 12) = 1;
        return minigame;
    }
    internal static void Minigame1_1Draw(CMinigame1_1* minigame, int w, int h) => throw new NotImplementedException("Minigame1_1Draw: CMinigame1_1 draw");

    /// <summary>
    /// CMinigame1_2::CMinigame1_2: the model at +4, its image for the sub menu at +8, and the build
    /// byte at +12 set, so that the first draw builds it; every other field starts at 0 (state 0).
    /// </summary>
    internal static CMinigame1_2* Minigame1_2Construct(CMinigame1_2* minigame, CModel* model)
    {
        *(int*)((byte*)minigame + 4) = (int)model;
        *(int*)((byte*)minigame + 8) = (int)cej((CClickableImage*)@new(32), Text("minigame1_2.png"));
        *((byte*)minigame + 12) = 1;
        return minigame;
    }
    internal static void Minigame1_2Draw(CMinigame1_2* minigame, int w, int h) => throw new NotImplementedException("Minigame1_2Draw: CMinigame1_2 draw");

    /// <summary>
    /// CMinigame1_3::CMinigame1_3: the model at +4, its image for the sub menu at +8, and the build
    /// byte at +12 set, so that the first draw builds it; every other field starts at 0 (state 0).
    /// </summary>
    internal static CMinigame1_3* Minigame1_3Construct(CMinigame1_3* minigame, CModel* model)
    {
        *(int*)((byte*)minigame + 4) = (int)model;
        *(int*)((byte*)minigame + 8) = (int)cej((CClickableImage*)@new(32), Text("minigame1_3.png"));
        *((byte*)minigame + 12) = 1;
        return minigame;
    }
    internal static void Minigame1_3Draw(CMinigame1_3* minigame, int w, int h) => throw new NotImplementedException("Minigame1_3Draw: CMinigame1_3 draw");

    /// <summary>
    /// CMinigame1_4::CMinigame1_4: the model at +4, its image for the sub menu at +8, and the build
    /// byte at +12 set, so that the first draw builds it; every other field starts at 0 (state 0).
    /// </summary>
    internal static CMinigame1_4* Minigame1_4Construct(CMinigame1_4* minigame, CModel* model)
    {
        *(int*)((byte*)minigame + 4) = (int)model;
        *(int*)((byte*)minigame + 8) = (int)cej((CClickableImage*)@new(32), Text("minigame1_4.png"));
        *((byte*)minigame + 12) = 1;
        return minigame;
    }
    internal static void Minigame1_4Draw(CMinigame1_4* minigame, int w, int h) => throw new NotImplementedException("Minigame1_4Draw: CMinigame1_4 draw");
    internal static bool cmz(CMinigame1_1* minigame, CPoint target, CPoint point) => throw new NotImplementedException("cmz: CMinigame1_1: hit test of a point against a place");
    internal static void coc(CMinigame1_1Controller* controller, CPoint point) => throw new NotImplementedException("coc: the controller of CMinigame1_1: onMouseUp");
    internal static void cod(CMinigame1_1Controller* controller, CPoint point) => throw new NotImplementedException("cod: the controller of CMinigame1_1: onMouseDown");
    internal static bool coi(CMinigame1_2* minigame, CPoint point, CPoint target) => throw new NotImplementedException("coi: CMinigame1_2: hit test of a point against a place");
    internal static void cou(CMinigame1_2Controller* controller, CPoint point) => throw new NotImplementedException("cou: the controller of CMinigame1_2: onMouseUp");
    internal static void cov(CMinigame1_2Controller* controller, CPoint point) => throw new NotImplementedException("cov: the controller of CMinigame1_2: onMouseDown");
    internal static bool cpa(CMinigame1_3* minigame, CPoint point, CPoint target) => throw new NotImplementedException("cpa: CMinigame1_3: hit test of a point against a place");
    internal static void cpm(CMinigame1_3Controller* controller, CPoint point) => throw new NotImplementedException("cpm: the controller of CMinigame1_3: onMouseUp");
    internal static void cpn(CMinigame1_3Controller* controller, CPoint point) => throw new NotImplementedException("cpn: the controller of CMinigame1_3: onMouseDown");
    internal static void cqc(CMinigame1_4Controller* controller, CPoint point) => throw new NotImplementedException("cqc: the controller of CMinigame1_4: onMouseMove");
    internal static void cqd(CMinigame1_4Controller* controller, CPoint point) => throw new NotImplementedException("cqd: the controller of CMinigame1_4: onMouseUp");
    internal static void cqe(CMinigame1_4Controller* controller, CPoint point) => throw new NotImplementedException("cqe: the controller of CMinigame1_4: onMouseDown");
}
