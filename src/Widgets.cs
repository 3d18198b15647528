// The widgets many minigames share: CCrosshairsIcon's construction and placing, and
// CDropDownMenu (a titled box that opens a list of texts, kept in a CString vector, to choose from).
internal unsafe partial class Module1
{
    /// <summary>CCrosshairsIcon::CCrosshairsIcon: its image from the file, scale 1, no pulse yet.</summary>
    internal static CCrosshairsIcon* CrosshairsIconConstruct(CCrosshairsIcon* icon, sbyte* fileName)
    {
        icon->image = ClickableImageConstruct((CClickableImage*)@new(32), fileName);
        icon->baseScale = 1f;
        icon->pulsePhase = 0;
        return icon;
    }

    internal static void CrosshairsIconSetPosition(CCrosshairsIcon* icon, int x, int y)
    {
        SetImagePosition(icon->image, x, y);
    }

    internal static bool CrosshairsIconHitTest(CCrosshairsIcon* icon, CPoint point)
    {
        return ClickableImageHitTest(icon->image, point);
    }

    // CDropDownMenu: +0 model, +4 x, +8 y (top left), +12 width, +16 open byte, +20 hovered item,
    // +24 chosen item (-1 for none), +28 the items (a CString vector), +44 the title.
    private const int DropDownRowHeight = 24;

    /// <summary>CDropDownMenu::CDropDownMenu: closed, nothing chosen, no items yet.</summary>
    internal static CDropDownMenu* DropDownMenuConstruct(CDropDownMenu* menu, CModel* model, sbyte* title, int width)
    {
        *(int*)menu = (int)model;
        *(int*)((byte*)menu + 12) = width;
        *((byte*)menu + 16) = 0;
        *(int*)((byte*)menu + 20) = -1;
        *(int*)((byte*)menu + 24) = -1;
        CStringSet((ATL.CString*)((byte*)menu + 44), new string(title));
        return menu;
    }

    /// <summary>Adds a text at the end of the list.</summary>
    internal static void DropDownMenuAddItem(CDropDownMenu* menu, sbyte* text)
    {
        var item = new ATL.CString();
        CStringSet(&item, new string(text));
        StringVectorPushBack((std.StringVector*)((byte*)menu + 28), &item);
        CStringDestruct(&item);
    }

    internal static int DropDownMenuItemCount(CDropDownMenu* menu)
    {
        var items = (std.StringVector*)((byte*)menu + 28);
        return (int)((byte*)items->_Mylast - (byte*)items->_Myfirst) / 4;
    }

    internal static void DropDownMenuSetPosition(CDropDownMenu* menu, int x, int y)
    {
        *(int*)((byte*)menu + 4) = x;
        *(int*)((byte*)menu + 8) = y;
    }

    /// <summary>The chosen item's index, or -1.</summary>
    internal static int DropDownMenuGetChoice(CDropDownMenu* menu)
    {
        return *(int*)((byte*)menu + 24);
    }

    /// <summary>Which row a point is on: 0 the title, 1 the first item and so on; -1 outside.</summary>
    private static int DropDownMenuRow(CDropDownMenu* menu, CPoint point)
    {
        int x = *(int*)((byte*)menu + 4), y = *(int*)((byte*)menu + 8), width = *(int*)((byte*)menu + 12);
        int rows = *((byte*)menu + 16) != 0 ? DropDownMenuItemCount(menu) + 1 : 1;
        if (point.x < x || point.x > x + width || point.y < y || point.y >= y + rows * DropDownRowHeight)
        {
            return -1;
        }
        return (point.y - y) / DropDownRowHeight;
    }

    /// <summary>
    /// A click: on the title it opens or closes the list; on an item of the open list it chooses
    /// that item and closes. Returns the item chosen by this click, or -1.
    /// </summary>
    internal static int DropDownMenuClick(CDropDownMenu* menu, CPoint point)
    {
        int row = DropDownMenuRow(menu, point);
        bool open = *((byte*)menu + 16) != 0;
        *((byte*)menu + 16) = 0;
        if (row == 0)
        {
            *((byte*)menu + 16) = (byte)(open ? 0 : 1);
            return -1;
        }
        if (row > 0 && open)
        {
            *(int*)((byte*)menu + 24) = row - 1;
            return row - 1;
        }
        return -1;
    }

    /// <summary>CDropDownMenu's hover: the item under the point is lit; the hand cursor over the menu.</summary>
    internal static void DropDownMenuOnMouseMove(CDropDownMenu* menu, CPoint point)
    {
        int row = DropDownMenuRow(menu, point);
        *(int*)((byte*)menu + 20) = row - 1;
        if (row >= 0)
        {
            ModelSetCursor((CModel*)*(int*)menu, CursorState.Hand);
        }
    }

    private static void DropDownMenuDrawRow(CDropDownMenu* menu, int row, sbyte* text, bool lit)
    {
        int x = *(int*)((byte*)menu + 4), y = *(int*)((byte*)menu + 8) + row * DropDownRowHeight;
        int width = *(int*)((byte*)menu + 12);
        glColor4f(0f, 0f, 0f, 1f);
        glBegin(7u);
        glVertex2i(x, y);
        glVertex2i(x + width, y);
        glVertex2i(x + width, y + DropDownRowHeight);
        glVertex2i(x, y + DropDownRowHeight);
        glEnd();
        if (lit)
        {
            glColor4f(0.55f, 0.75f, 1f, 1f);
        }
        else
        {
            glColor4f(1f, 1f, 1f, 1f);
        }
        glBegin(7u);
        glVertex2i(x + 1, y + 1);
        glVertex2i(x + width - 1, y + 1);
        glVertex2i(x + width - 1, y + DropDownRowHeight - 1);
        glVertex2i(x + 1, y + DropDownRowHeight - 1);
        glEnd();
        glColor4f(0f, 0f, 0f, 1f);
        ModelDrawText((CModel*)*(int*)menu, x + 6, y + 17, (void*)7, text);
    }

    /// <summary>Draws the title row (the chosen item once there is one) and, while open, the list.</summary>
    internal static void DropDownMenuDraw(CDropDownMenu* menu)
    {
        glDisable(3553u);
        var items = (std.StringVector*)((byte*)menu + 28);
        int chosen = DropDownMenuGetChoice(menu);
        var title = chosen >= 0 ? (ATL.CSimpleString*)((byte*)items->_Myfirst + chosen * 4) : (ATL.CSimpleString*)((byte*)menu + 44);
        DropDownMenuDrawRow(menu, 0, CStringGetString(title), false);
        if (*((byte*)menu + 16) != 0)
        {
            for (int i = 0; i < DropDownMenuItemCount(menu); i++)
            {
                DropDownMenuDrawRow(menu, i + 1, CStringGetString((ATL.CSimpleString*)((byte*)items->_Myfirst + i * 4)), *(int*)((byte*)menu + 20) == i);
            }
        }
        glEnable(3553u);
    }

    /// <summary>CDropDownMenu::~CDropDownMenu: its texts are freed.</summary>
    internal static void DropDownMenuDestruct(CDropDownMenu* menu)
    {
        StringVectorDestruct((std.StringVector*)((byte*)menu + 28));
        CStringDestruct((ATL.CString*)((byte*)menu + 44));
    }
}
