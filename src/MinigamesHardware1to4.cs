// Hardware minigames 1_1 to 1_4 (crosshairs, cable unplugging, floppy disk insertion, trashing disk), the drop-down menu and the crosshairs icon.
using System;

internal unsafe partial class Module1
{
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
    internal static void cgy(CDropDownMenu* menu) => throw new NotImplementedException("cgy: CDropDownMenu destructor");
    internal static void chd(CDropDownMenu* menu, CPoint point) => throw new NotImplementedException("chd: CDropDownMenu hover");
}
