// Hardware minigames 1_5 to 1_8 (upside-down keyboard, BSOD info, BSOD operation failed, BSOD file not found).
using System;

internal unsafe partial class Module1
{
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
