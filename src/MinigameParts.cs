// What the minigames share: the top row of five buttons, text, the end of a play, a controller's
// minigame, the crosshairs. Images and buttons come from LoadImage and LoadButton (Screens.cs).
using System;

internal unsafe partial class Module1
{
    // The top row is given as the offsets of its five buttons, in the order of their roles: back
    // (80, 52), sound (w-346, 52), start/next (w-250, 52), help (w-154, 52) and a fifth (w-58, 52)
    // that no code gives an action. Which of them show and act is each minigame's own rule, given
    // as a mask (bit r for role r).
    private const int TopRowNone = -1, TopRowBack = 0, TopRowSound = 1, TopRowStart = 2, TopRowHelp = 3, TopRowFifth = 4, TopRowAll = 31;
    private static readonly string[] TopRowNames = { "back", "sound", "start", "help", "fifth" };
    private static readonly int[] TopRowX = { 80, -346, -250, -154, -58 };

    /// <summary>The top row's buttons, images/topbar_role.png. Where the teardown does not free the fifth, it is made once and kept.</summary>
    private static void TopRowBuild(void* minigame, int[] offsets, bool fifthKept)
    {
        for (int i = 0; i < 5; i++)
        {
            if (i < 4 || !fifthKept || *(int*)((byte*)minigame + offsets[4]) == 0)
            {
                *(int*)((byte*)minigame + offsets[i]) = (int)LoadButton("topbar_" + TopRowNames[i]);
            }
        }
    }

    private static void TopRowPlace(void* minigame, int[] offsets, int w)
    {
        for (int i = 0; i < 5; i++)
        {
            CustomButtonSetPosition(*(int*)((byte*)minigame + offsets[i]), i == 0 ? 80 : w + TopRowX[i], 52);
        }
    }

    private static void TopRowDraw(void* minigame, int[] offsets, int shown)
    {
        for (int i = 0; i < 5; i++)
        {
            if ((shown >> i & 1) != 0)
            {
                CustomButtonDraw(*(int*)((byte*)minigame + offsets[i]));
            }
        }
    }

    /// <summary>The role of the shown button under the point, or TopRowNone.</summary>
    private static int TopRowHit(void* minigame, int[] offsets, int shown, CPoint point)
    {
        for (int i = 0; i < 5; i++)
        {
            if ((shown >> i & 1) != 0 && CustomButtonHitTest(*(int*)((byte*)minigame + offsets[i]), point))
            {
                return i;
            }
        }
        return TopRowNone;
    }

    /// <summary>The hover: the arrow and every button unlit, then the shown one under the point lit, with the hand. True when one is lit.</summary>
    private static bool TopRowHover(void* minigame, int[] offsets, int shown, CPoint point)
    {
        ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Arrow);
        for (int i = 0; i < 5; i++)
        {
            CustomButtonSetLit(*(int*)((byte*)minigame + offsets[i]), false);
        }
        int hit = TopRowHit(minigame, offsets, shown, point);
        if (hit == TopRowNone)
        {
            return false;
        }
        CustomButtonSetLit(*(int*)((byte*)minigame + offsets[hit]), true);
        ModelSetCursor(*(int*)((byte*)minigame + 4), CursorState.Hand);
        return true;
    }

    /// <summary>A line of text from (x, y) with GLUT (font 7, or 8): black, or white for shade 1.</summary>
    private static void MinigameText(void* minigame, float x, float y, string text, float shade = 0f, float alpha = 1f, int font = 7)
    {
        glDisable(3553u);
        glColor4f(shade, shade, shade, alpha);
        sbyte* line = Text(text);
        ModelDrawText((CModel*)*(int*)((byte*)minigame + 4), x, y, (void*)font, line);
        delete(line);
        glEnable(3553u);
    }

    /// <summary>The end of a play: the points to the reward scene (which hands them to the model) and to the score table, then state 4.</summary>
    private static void MinigameEnd(void* minigame, int state, int scene, int category, int level, int points)
    {
        RewardSceneSetPoints((CRewardScene*)*(int*)((byte*)minigame + scene), points);
        ModelSetScore((CModel*)*(int*)((byte*)minigame + 4), category, level, points);
        *(int*)((byte*)minigame + state) = 4;
    }

    /// <summary>The minigame a controller drives (the model at its +0): the current category's vector at index.</summary>
    private static byte* ControlledMinigame(void* controller, uint index)
    {
        return (byte*)*(int*)MinigameVectorSubscript(GetCategoryMinigames(ModelGetCurrentCategory((CModel*)*(int*)controller)), index);
    }

    private static int LoadCrosshairs(string name)
    {
        sbyte* file = Text(name);
        var icon = CrosshairsIconConstruct((CCrosshairsIcon*)@new(16), file);
        delete(file);
        return (int)icon;
    }

    /// <summary>The image whose pointer stands at offset.</summary>
    private static CClickableImage* ImageAt(void* minigame, int offset) => (CClickableImage*)*(int*)((byte*)minigame + offset);

    private static bool Near(CPoint point, CPoint target, int halfWidth, int halfHeight)
    {
        return Math.Abs(point.x - target.x) <= halfWidth && Math.Abs(point.y - target.y) <= halfHeight;
    }

    private static void SetPoint(void* minigame, int offset, int x, int y)
    {
        *(int*)((byte*)minigame + offset) = x;
        *(int*)((byte*)minigame + offset + 4) = y;
    }
}
