internal partial class Module1 {
    /// <summary>
    /// Draws the eight cards held at offsets 84 to 112 in two rows of four, scaled so each card is
    /// one third of the screen height. The stamp image at 60 is drawn over every card whose flag
    /// byte at 188 + index is zero. The stamp is moved onto each card before that card is drawn, so
    /// it follows the loop.
    /// </summary>
    internal static unsafe void Minigame3_2DrawResults(CMinigame3_2* minigame, int w, int h) {
        int index;
        CMinigame3_2* cardSlot;
        // The stamp shrinks by 0.5 on each call while its scale is above 2, so over successive
        // frames a scale of 3.2 goes to 2.7, 2.2 and then 1.7, where it stays.
        float stampScale = GetImageScale(*(int*)((nint)minigame + 60));
        if (stampScale > 2f) {
            stampScale = stampScale - 0.5f;
        }
        SetImageScale(*(int*)((nint)minigame + 60), stampScale);
        // Card size is read from the first card only, and all eight are laid out as if they had
        // its width and height.
        int cardHeight = GetImageHeight(*(int*)((nint)minigame + 84));
        double screenHeight;
        int posX, posY;
        double threeHeights;
        CMinigame3_2* flags;
        double cardWidthD, halfWidth, rowOffset, rowSpacing, halfHeight;
        float cardScale;
        int cardWidth = GetImageWidth(*(int*)((nint)minigame + 84));
        index = 0;
        screenHeight = h;
        threeHeights = cardHeight * 3d;
        // Dividing the screen height by three card heights makes a scaled card exactly a third of
        // the screen tall; with h = 600 and a card 200 high the scale is 1.
        cardScale = (float)(screenHeight / threeHeights);
        halfHeight = screenHeight * 0.5;
        rowSpacing = h * 5 / 12d;
        rowOffset = (h << 1) / 12d;
        halfWidth = w * 0.5;
        cardWidthD = cardWidth;
        cardSlot = (CMinigame3_2*)((nint)minigame + 84);
        flags = (CMinigame3_2*)((nint)minigame + 188);
        do {
            SetImageScale(*(int*)cardSlot, cardScale);
            // index >>> 2 picks the row. Cards 0 to 3 sit at h/2 + h/6, and cards 4 to 7 are
            // raised by a further 5h/12. With h = 600 that gives y = 400 for the first row and y =
            // 150 for the second.
            posY = (int)(halfHeight - (index >>> 2) * rowSpacing + rowOffset);
            // (index & 3) - 1.5 gives -1.5, -0.5, 0.5 and 1.5 times the scaled card width,
            // subtracted from the centre, so column 0 lands furthest right. With w = 800 and a
            // scaled width of 100, columns 0 to 3 get x = 550, 450, 350 and 250.
            posX = (int)(halfWidth - ((index & 3) - 1.5) * cardWidthD * screenHeight / threeHeights);
            SetImagePosition(*(int*)((nint)minigame + 60), posX, posY);
            SetImagePosition(*(int*)cardSlot, posX, posY);
            DrawImage(*(int*)cardSlot);
            // A zero flag puts the stamp over the card; a nonzero flag leaves the card uncovered.
            if (*(byte*)((nint)flags + index) == 0) {
                DrawImage(*(int*)((nint)minigame + 60));
            }
            index = index + 1;
            cardSlot = (CMinigame3_2*)((nint)cardSlot + 4);
        } while (index < 8);
    }
    /// <summary>
    /// Stores the size, places the top bar and then draws according to the state int at 24, values
    /// 0 to 4. Any other value draws only the background and the three buttons that follow the
    /// switch.
    /// </summary>
    internal static unsafe void Minigame3_2Draw(CMinigame3_2* minigame, int w, int h) {
        *(int*)((nint)minigame + 16) = w;
        *(int*)((nint)minigame + 20) = h;
        // A nonzero byte 12 makes Minigame3_2Build and Minigame3_2Layout run before layout, using the size stored just above.
        if (*(byte*)((nint)minigame + 12) != 0) {
            Minigame3_2Build(minigame);
            Minigame3_2Layout(minigame, w, h);
        }
        // The image at 32 is stretched over the whole window first, so every later image is drawn
        // on top of it.
        DrawImageStretched(*(int*)((nint)minigame + 32), w, h);
        // The image at 164 is reset to scale 2 and centred at y = 64 on every frame, whatever a
        // state did to it before.
        SetImageScale(*(int*)((nint)minigame + 164), 2f);
        double width, centerXD;
        int rowY, halfHeight;
        uint remaining;
        CMinigame3_2* slot;
        double cardWidthD;
        int centerX = w / 2;
        SetImagePosition(*(int*)((nint)minigame + 164), centerX, 64);
        // The button at 36 is fixed 80 pixels from the left. The other four are anchored to the
        // right edge 96 pixels apart, so they keep their spacing when the width changes.
        CustomButtonSetPosition(*(int*)((nint)minigame + 36), 80, 52);
        CustomButtonSetPosition(*(int*)((nint)minigame + 40), w - 346, 52);
        CustomButtonSetPosition(*(int*)((nint)minigame + 48), w - 250, 52);
        CustomButtonSetPosition(*(int*)((nint)minigame + 44), w - 154, 52);
        CustomButtonSetPosition(*(int*)((nint)minigame + 52), w - 58, 52);
        double outerOffset;
        int centerY, middleY;
        double height;
        int cardWidth = GetImageWidth(*(int*)((nint)minigame + 64));
        switch (*(int*)((nint)minigame + 24)) {
        case 0:
            // States 0 and 2 darken the scene with ModelDimScreen before drawing the button at 48
            // and their images, so those images appear over a dimmed background.
            ModelDimScreen((CModel*)*(int*)((nint)minigame + 4), w, h);
            CustomButtonDraw(*(int*)((nint)minigame + 48));
            halfHeight = h / 2;
            width = w;
            // The four images sit at one to four fifths of the width on the vertical centre; with
            // w = 1000 that is x = 200, 400, 600 and 800.
            SetImagePosition(*(int*)((nint)minigame + 64), (int)(width / 5d), halfHeight);
            SetImagePosition(*(int*)((nint)minigame + 68), (int)(width * 2d / 5d), halfHeight);
            SetImagePosition(*(int*)((nint)minigame + 72), (int)(width * 3d / 5d), halfHeight);
            SetImagePosition(*(int*)((nint)minigame + 76), (int)(width * 4d / 5d), halfHeight);
            DrawImage(*(int*)((nint)minigame + 64));
            DrawImage(*(int*)((nint)minigame + 68));
            DrawImage(*(int*)((nint)minigame + 72));
            DrawImage(*(int*)((nint)minigame + 76));
            DrawImage(*(int*)((nint)minigame + 164));
            break;
        case 1:
            CustomButtonDraw(*(int*)((nint)minigame + 36));
            CustomButtonDraw(*(int*)((nint)minigame + 40));
            CustomButtonDraw(*(int*)((nint)minigame + 44));
            height = h;
            middleY = (int)(height * 0.5);
            width = w;
            // The two images stand at 20% and 80% of the width on the vertical centre line.
            SetImagePosition(*(int*)((nint)minigame + 148), (int)(width * 0.2), middleY);
            SetImagePosition(*(int*)((nint)minigame + 152), (int)(width * 0.8), middleY);
            DrawImage(*(int*)((nint)minigame + 148));
            DrawImage(*(int*)((nint)minigame + 152));
            // The int at 176 indexes the card array at 84. Only when the int at 184 equals 3 is
            // that card reset to scale 1 and moved to the top centre at (w/2, h/4). Otherwise it
            // is drawn wherever it was last placed.
            if (*(int*)((nint)minigame + 184) == 3) {
                SetImageScale(*(int*)(*(int*)((nint)minigame + 176) * 4 + (nint)minigame + 84), 1f);
                SetImagePosition(*(int*)(*(int*)((nint)minigame + 176) * 4 + (nint)minigame + 84), (int)(width * 0.5), (int)(height * 0.25));
            }
            DrawImage(*(int*)(*(int*)((nint)minigame + 176) * 4 + (nint)minigame + 84));
            // The image at 156 stays 200 pixels above the bottom edge at any height.
            SetImagePosition(*(int*)((nint)minigame + 156), (int)(width * 0.5), h - 200);
            DrawImage(*(int*)((nint)minigame + 156));
            DrawImage(*(int*)((nint)minigame + 164));
            DrawImage(*(int*)((nint)minigame + 28));
            break;
        case 2:
            ModelDimScreen((CModel*)*(int*)((nint)minigame + 4), w, h);
            CustomButtonDraw(*(int*)((nint)minigame + 48));
            centerY = h / 2;
            rowY = (int)(centerY - h * 0.25);
            centerXD = centerX;
            cardWidthD = cardWidth;
            width = w;
            // The card width is scaled by w / 1358, so the inner cards sit one scaled width either
            // side of the centre and the outer cards three. With w = 1358 and a card 100 wide, the
            // x positions are the centre minus 300 and 100, and plus 100 and 300.
            outerOffset = cardWidthD * 3d / 1358d * width;
            SetImagePosition(*(int*)((nint)minigame + 64), (int)(centerXD - outerOffset), rowY);
            SetImagePosition(*(int*)((nint)minigame + 68), (int)(centerXD - cardWidthD / 1358d * width), rowY);
            SetImagePosition(*(int*)((nint)minigame + 72), (int)(cardWidthD / 1358d * width + centerXD), rowY);
            SetImagePosition(*(int*)((nint)minigame + 76), (int)(outerOffset + centerXD), rowY);
            SetImagePosition(*(int*)((nint)minigame + 80), centerX, centerY);
            // The loop draws the four images at 64 to 76 in turn. The image at 80 is drawn after
            // them, at the centre of the screen.
            slot = (CMinigame3_2*)((nint)minigame + 64);
            remaining = 4u;
            do {
                DrawImage(*(int*)slot);
                slot = (CMinigame3_2*)((nint)slot + 4);
                remaining = remaining - 1u;
            } while (remaining > 0u);
            DrawImage(*(int*)((nint)minigame + 80));
            DrawImage(*(int*)((nint)minigame + 164));
            DrawImage(*(int*)((nint)minigame + 160));
            break;
        case 3:
            CustomButtonDraw(*(int*)((nint)minigame + 48));
            // Minigame3_2DrawResults moves and rescales the stamp and the cards itself, so state 3
            // places nothing here.
            Minigame3_2DrawResults(minigame, w, h);
            DrawImage(*(int*)((nint)minigame + 164));
            break;
        case 4:
            // RewardSceneSetMaxPoints is called with 8 before RewardSceneDraw in this state.
            RewardSceneSetMaxPoints(*(int*)((nint)minigame + 56), 8);
            RewardSceneDraw(*(int*)((nint)minigame + 56), w, h);
            break;
        }
        // These three buttons are drawn after the switch for every state value, on top of whatever
        // the state drew.
        CustomButtonDraw(*(int*)((nint)minigame + 52));
        CustomButtonDraw(*(int*)((nint)minigame + 36));
        CustomButtonDraw(*(int*)((nint)minigame + 44));
    }
    /// <summary>
    /// Each controller constructor in this document only stores the model pointer in its first word
    /// and returns the same pointer, and each matching destructor does nothing.
    /// </summary>
    internal static unsafe CMinigame3_2Controller* Minigame3_2ControllerConstruct(CMinigame3_2Controller* controller, CModel* model) {
        *(CModel**)controller = model;
        return controller;
    }
    internal static unsafe void Minigame3_2ControllerDestruct(CMinigame3_2Controller* controller) {
    }
    /// <summary>
    /// Frees the background, buttons and images of this minigame, then puts it back in its starting
    /// condition. The int at 156 becomes 0, the one at 152 becomes 5, the state at 24 becomes 0 and
    /// the byte at 12 becomes 1. Each slot is checked for null on its own, so empty slots are
    /// skipped.
    /// </summary>
    internal static unsafe void Minigame3_3Teardown(CMinigame3_3* minigame) {
        uint remaining;
        CMinigame3_3* slot;
        CCustomButton* thirdButton, secondButton, firstButton;
        CClickableImage* background = (CClickableImage*)*(int*)((nint)minigame + 32);
        if (background != null) {
            DestroyClickableImage(background);
            delete(background);
        }
        // Slots 32 to 44 are released with an explicit call followed by delete. The later slots go
        // to DeleteCustomButton or DeleteClickableImage with 1, and no delete follows here.
        firstButton = (CCustomButton*)*(int*)((nint)minigame + 36);
        if (firstButton != null) {
            CustomButtonDestruct(firstButton);
            delete(firstButton);
        }
        secondButton = (CCustomButton*)*(int*)((nint)minigame + 40);
        if (secondButton != null) {
            CustomButtonDestruct(secondButton);
            delete(secondButton);
        }
        thirdButton = (CCustomButton*)*(int*)((nint)minigame + 44);
        if (thirdButton != null) {
            CustomButtonDestruct(thirdButton);
            delete(thirdButton);
        }
        CClickableImage* sixthImage, fifthImage, fourthImage, card, thirdImage, secondImage, firstImage, stamp;
        CCustomButton* fourthButton = (CCustomButton*)*(int*)((nint)minigame + 48);
        if (fourthButton != null) {
            DeleteCustomButton(fourthButton, 1u);
        }
        stamp = (CClickableImage*)*(int*)((nint)minigame + 60);
        if (stamp != null) {
            DeleteClickableImage(stamp, 1u);
        }
        firstImage = (CClickableImage*)*(int*)((nint)minigame + 124);
        if (firstImage != null) {
            DeleteClickableImage(firstImage, 1u);
        }
        secondImage = (CClickableImage*)*(int*)((nint)minigame + 132);
        if (secondImage != null) {
            DeleteClickableImage(secondImage, 1u);
        }
        thirdImage = (CClickableImage*)*(int*)((nint)minigame + 128);
        if (thirdImage != null) {
            DeleteClickableImage(thirdImage, 1u);
        }
        // The fifteen slots from 64 to 120 are walked four bytes at a time, each released through
        // DeleteClickableImage with 1 when it is not null.
        slot = (CMinigame3_3*)((nint)minigame + 64);
        remaining = 15u;
        do {
            card = (CClickableImage*)*(int*)slot;
            if (card != null) {
                DeleteClickableImage(card, 1u);
            }
            slot = (CMinigame3_3*)((nint)slot + 4);
            remaining = remaining - 1u;
        } while (remaining > 0u);
        fourthImage = (CClickableImage*)*(int*)((nint)minigame + 136);
        if (fourthImage != null) {
            DeleteClickableImage(fourthImage, 1u);
        }
        fifthImage = (CClickableImage*)*(int*)((nint)minigame + 140);
        if (fifthImage != null) {
            DeleteClickableImage(fifthImage, 1u);
        }
        sixthImage = (CClickableImage*)*(int*)((nint)minigame + 144);
        if (sixthImage != null) {
            DeleteClickableImage(sixthImage, 1u);
        }
        *(int*)((nint)minigame + 156) = 0;
        *(int*)((nint)minigame + 152) = 5;
        *(int*)((nint)minigame + 24) = 0;
        *(sbyte*)((nint)minigame + 12) = 1;
    }
    /// <summary>
    /// Only in state 1 does a click count. The int at 160 selects an entry of the int array at 256,
    /// and that entry selects an image among the slots at 64. A hit on that image sets the int at
    /// 152 to 3, the same field that Minigame3_3Teardown sets to 5.
    /// </summary>
    internal static unsafe void Minigame3_3OnMouseDown(CMinigame3_3* minigame, CPoint point) {
        if (*(int*)((nint)minigame + 24) == 1 && ClickableImageHitTest(*(int*)(*(int*)(*(int*)((nint)minigame + 160) * 4 + (nint)minigame + 256) * 4 + (nint)minigame + 64), point)) {
            *(int*)((nint)minigame + 152) = 3;
        }
    }
    /// <summary>
    /// Lays out eight cards in two rows of four like Minigame3_2DrawResults. The cards come in the
    /// order given by the int array at 256, so position index shows card order[index] from the
    /// slots at 64.
    /// </summary>
    internal static unsafe void Minigame3_3DrawResults(CMinigame3_3* minigame, int w, int h) {
        CMinigame3_3* order;
        int index;
        // The stamp at 60 shrinks by 0.5 per call while above 2, as in Minigame3_2DrawResults.
        float stampScale = GetImageScale(*(int*)((nint)minigame + 60));
        if (stampScale > 2f) {
            stampScale = stampScale - 0.5f;
        }
        SetImageScale(*(int*)((nint)minigame + 60), stampScale);
        // Only the card in slot 64 supplies the size used for every position.
        int cardHeight = GetImageHeight(*(int*)((nint)minigame + 64));
        double screenHeight;
        int posX, posY;
        double threeHeights, cardWidthD, halfWidth, rowOffset, rowSpacing, baseY;
        float cardScale;
        int cardWidth = GetImageWidth(*(int*)((nint)minigame + 64));
        index = 0;
        screenHeight = h;
        threeHeights = cardHeight * 3d;
        cardScale = (float)(screenHeight / threeHeights);
        // The rows are based on h / 1.65 rather than h / 2, which moves them lower. With h = 660
        // the base is 400, the offset 110 and the spacing 275, giving y = 510 for the first row
        // and 235 for the second.
        baseY = screenHeight / 1.65;
        rowSpacing = h * 5 / 12d;
        rowOffset = (h << 1) / 12d;
        halfWidth = w * 0.5;
        cardWidthD = cardWidth;
        order = (CMinigame3_3*)((nint)minigame + 256);
        do {
            SetImageScale(*(int*)(*(int*)order * 4 + (nint)minigame + 64), cardScale);
            posY = (int)(baseY - (index >>> 2) * rowSpacing + rowOffset);
            posX = (int)(halfWidth - ((index & 3) - 1.5) * cardWidthD * screenHeight / threeHeights);
            SetImagePosition(*(int*)((nint)minigame + 60), posX, posY);
            SetImagePosition(*(int*)(*(int*)order * 4 + (nint)minigame + 64), posX, posY);
            DrawImage(*(int*)(*(int*)order * 4 + (nint)minigame + 64));
            // The stamp goes over a card when two ints match. The first is the entry at position
            // index in the run 164 to 192, reached as order minus 92. The second is the entry in
            // the table at 196 indexed by the card's order value.
            if (*(int*)((nint)order - 92) == *(int*)(*(int*)order * 4 + (nint)minigame + 196)) {
                DrawImage(*(int*)((nint)minigame + 60));
            }
            index = index + 1;
            order = (CMinigame3_3*)((nint)order + 4);
        } while (index < 8);
    }
    internal static unsafe CMinigame3_3Controller* Minigame3_3ControllerConstruct(CMinigame3_3Controller* controller, CModel* model) {
        *(CModel**)controller = model;
        return controller;
    }
    internal static unsafe void Minigame3_3ControllerDestruct(CMinigame3_3Controller* controller) {
    }
    /// <summary>
    /// Releases the four buttons at 36 to 48, the image at 60, the twelve card slots from 72 to 116
    /// and seven more images, then resets the state at 24 to 0 and sets the byte at 12 to 1. Only
    /// the background goes through DestroyClickableImage and delete; everything else uses the
    /// Delete calls with 1.
    /// </summary>
    internal static unsafe void Minigame3_4Teardown(CMinigame3_4* minigame) {
        uint remaining;
        CMinigame3_4* slot;
        CClickableImage* background = (CClickableImage*)*(int*)((nint)minigame + 32);
        if (background != null) {
            DestroyClickableImage(background);
            delete(background);
        }
        CClickableImage* seventhImage, sixthImage, fifthImage, fourthImage, thirdImage, secondImage, firstImage, card, cardBack;
        CCustomButton* fourthButton, thirdButton, secondButton;
        CCustomButton* firstButton = (CCustomButton*)*(int*)((nint)minigame + 36);
        if (firstButton != null) {
            DeleteCustomButton(firstButton, 1u);
        }
        secondButton = (CCustomButton*)*(int*)((nint)minigame + 40);
        if (secondButton != null) {
            DeleteCustomButton(secondButton, 1u);
        }
        thirdButton = (CCustomButton*)*(int*)((nint)minigame + 44);
        if (thirdButton != null) {
            DeleteCustomButton(thirdButton, 1u);
        }
        fourthButton = (CCustomButton*)*(int*)((nint)minigame + 48);
        if (fourthButton != null) {
            DeleteCustomButton(fourthButton, 1u);
        }
        cardBack = (CClickableImage*)*(int*)((nint)minigame + 60);
        if (cardBack != null) {
            DeleteClickableImage(cardBack, 1u);
        }
        slot = (CMinigame3_4*)((nint)minigame + 72);
        remaining = 12u;
        do {
            card = (CClickableImage*)*(int*)slot;
            if (card != null) {
                DeleteClickableImage(card, 1u);
            }
            slot = (CMinigame3_4*)((nint)slot + 4);
            remaining = remaining - 1u;
        } while (remaining > 0u);
        firstImage = (CClickableImage*)*(int*)((nint)minigame + 68);
        if (firstImage != null) {
            DeleteClickableImage(firstImage, 1u);
        }
        secondImage = (CClickableImage*)*(int*)((nint)minigame + 120);
        if (secondImage != null) {
            DeleteClickableImage(secondImage, 1u);
        }
        thirdImage = (CClickableImage*)*(int*)((nint)minigame + 124);
        if (thirdImage != null) {
            DeleteClickableImage(thirdImage, 1u);
        }
        fourthImage = (CClickableImage*)*(int*)((nint)minigame + 128);
        if (fourthImage != null) {
            DeleteClickableImage(fourthImage, 1u);
        }
        fifthImage = (CClickableImage*)*(int*)((nint)minigame + 136);
        if (fifthImage != null) {
            DeleteClickableImage(fifthImage, 1u);
        }
        sixthImage = (CClickableImage*)*(int*)((nint)minigame + 132);
        if (sixthImage != null) {
            DeleteClickableImage(sixthImage, 1u);
        }
        seventhImage = (CClickableImage*)*(int*)((nint)minigame + 140);
        if (seventhImage != null) {
            DeleteClickableImage(seventhImage, 1u);
        }
        *(int*)((nint)minigame + 24) = 0;
        *(sbyte*)((nint)minigame + 12) = 1;
    }
    internal static unsafe void Minigame3_4OnMouseDown(CMinigame3_4* minigame, CPoint point) {
    }
    /// <summary>
    /// Draws eight cards in two rows of four, in the order of the int array at 240. Each card is
    /// covered with the image at 60 when its flag byte at 272 + index is zero. Sizes here come from
    /// the screen width, not from the card height.
    /// </summary>
    internal static unsafe void Minigame3_4DrawCards(CMinigame3_4* minigame, int w, int h) {
        CMinigame3_4* order;
        int index;
        // The image at 60 shrinks by 0.5 per call while its scale is above 2, the same as the
        // stamps in the results methods.
        float backScale = GetImageScale(*(int*)((nint)minigame + 60));
        if (backScale > 2f) {
            backScale = backScale - 0.5f;
        }
        SetImageScale(*(int*)((nint)minigame + 60), backScale);
        index = 0;
        double width;
        int posX, posY;
        CMinigame3_4* flags;
        double halfWidth, rowOffset, rowSpacing;
        double halfHeight = h * 0.5;
        rowSpacing = h * 5 / 12d;
        rowOffset = (h << 1) / 12d;
        width = w;
        halfWidth = width * 0.5;
        order = (CMinigame3_4*)((nint)minigame + 240);
        flags = (CMinigame3_4*)((nint)minigame + 272);
        do {
            // The scale makes a card one fifth of the screen wide: w divided by five times the
            // width of the image at 72 + 4 * index, reached as order minus 168. That width comes
            // from the slot at the loop position, while the scale is applied to the card that
            // order[index] selects.
            SetImageScale(*(int*)(*(int*)order * 4 + (nint)minigame + 72), (float)(width / (GetImageWidth(*(int*)((nint)order - 168)) * 5d)));
            posY = (int)(halfHeight - (index >>> 2) * rowSpacing + rowOffset);
            // Columns are w/5 apart around w/2, with column 0 furthest right; with w = 1000 the x
            // positions are 800, 600, 400 and 200.
            posX = (int)(halfWidth - ((index & 3) - 1.5) * width / 5d);
            SetImagePosition(*(int*)((nint)minigame + 60), posX, posY);
            SetImagePosition(*(int*)(*(int*)order * 4 + (nint)minigame + 72), posX, posY);
            DrawImage(*(int*)(*(int*)order * 4 + (nint)minigame + 72));
            if (*(byte*)((nint)flags + index) == 0) {
                DrawImage(*(int*)((nint)minigame + 60));
            }
            index = index + 1;
            order = (CMinigame3_4*)((nint)order + 4);
        } while (index < 8);
    }
    internal static unsafe CMinigame3_4Controller* Minigame3_4ControllerConstruct(CMinigame3_4Controller* controller, CModel* model) {
        *(CModel**)controller = model;
        return controller;
    }
    internal static unsafe void Minigame3_4ControllerDestruct(CMinigame3_4Controller* controller) {
    }
    /// <summary>
    /// Releases the background, four buttons and the images at 60 and 68 by explicit destroy and
    /// delete. Then it frees the image at 64, five sets of items and choice pairs, and the image at
    /// 132. Finally it resets the state at 24 to 0 and sets the byte at 12 to 1.
    /// </summary>
    internal static unsafe void Minigame3_5Teardown(CMinigame3_5* minigame) {
        CMinigame3_5* choiceSlot;
        uint remaining;
        CMinigame3_5* itemSlot;
        CClickableImage* secondOverlay, firstOverlay;
        CCustomButton* fourthButton, thirdButton, secondButton, firstButton;
        CClickableImage* background = (CClickableImage*)*(int*)((nint)minigame + 32);
        if (background != null) {
            DestroyClickableImage(background);
            delete(background);
        }
        firstButton = (CCustomButton*)*(int*)((nint)minigame + 36);
        if (firstButton != null) {
            CustomButtonDestruct(firstButton);
            delete(firstButton);
        }
        secondButton = (CCustomButton*)*(int*)((nint)minigame + 40);
        if (secondButton != null) {
            CustomButtonDestruct(secondButton);
            delete(secondButton);
        }
        thirdButton = (CCustomButton*)*(int*)((nint)minigame + 44);
        if (thirdButton != null) {
            CustomButtonDestruct(thirdButton);
            delete(thirdButton);
        }
        fourthButton = (CCustomButton*)*(int*)((nint)minigame + 48);
        if (fourthButton != null) {
            CustomButtonDestruct(fourthButton);
            delete(fourthButton);
        }
        firstOverlay = (CClickableImage*)*(int*)((nint)minigame + 60);
        if (firstOverlay != null) {
            DestroyClickableImage(firstOverlay);
            delete(firstOverlay);
        }
        secondOverlay = (CClickableImage*)*(int*)((nint)minigame + 68);
        if (secondOverlay != null) {
            DestroyClickableImage(secondOverlay);
            delete(secondOverlay);
        }
        CClickableImage* help, item, secondChoice, firstChoice;
        CClickableImage* intro = (CClickableImage*)*(int*)((nint)minigame + 64);
        if (intro != null) {
            DeleteClickableImage(intro, 1u);
        }
        // Each pass frees one item from 72 to 88 and one choice pair. The first pair is at 92 and
        // 96, and each pass moves 8 bytes, so the pairs cover 92 to 128.
        itemSlot = (CMinigame3_5*)((nint)minigame + 72);
        choiceSlot = (CMinigame3_5*)((nint)minigame + 96);
        remaining = 5u;
        do {
            firstChoice = (CClickableImage*)*(int*)((nint)choiceSlot - 4);
            if (firstChoice != null) {
                DeleteClickableImage(firstChoice, 1u);
            }
            secondChoice = (CClickableImage*)*(int*)choiceSlot;
            if (secondChoice != null) {
                DeleteClickableImage(secondChoice, 1u);
            }
            item = (CClickableImage*)*(int*)itemSlot;
            if (item != null) {
                DeleteClickableImage(item, 1u);
            }
            itemSlot = (CMinigame3_5*)((nint)itemSlot + 4);
            choiceSlot = (CMinigame3_5*)((nint)choiceSlot + 8);
            remaining = remaining - 1u;
        } while (remaining > 0u);
        help = (CClickableImage*)*(int*)((nint)minigame + 132);
        if (help != null) {
            DeleteClickableImage(help, 1u);
        }
        *(int*)((nint)minigame + 24) = 0;
        *(sbyte*)((nint)minigame + 12) = 1;
    }
    internal static unsafe void Minigame3_5OnMouseDown(CMinigame3_5* minigame, CPoint point) {
    }
    /// <summary>
    /// Nothing happens while the byte at 12 is nonzero, the value Minigame3_5Teardown leaves.
    /// Otherwise it resets the cursor and unlights all five buttons. Then it lights only the first
    /// button hit, checked in the order 36, 52, 48, 44, 40, and shows the hand cursor.
    /// </summary>
    internal static unsafe void Minigame3_5OnMouseMove(CMinigame3_5* minigame, CPoint point) {
        if (*(byte*)((nint)minigame + 12) == 0) {
            // Every move sets the arrow first, so a hit below sets the cursor a second time with
            // the hand, and a point over no target keeps the arrow.
            ModelSetCursor((CModel*)*(int*)((nint)minigame + 4), CursorState.Arrow);
            CustomButtonSetLit(*(int*)((nint)minigame + 36), false);
            CustomButtonSetLit(*(int*)((nint)minigame + 48), false);
            CustomButtonSetLit(*(int*)((nint)minigame + 44), false);
            CustomButtonSetLit(*(int*)((nint)minigame + 40), false);
            CustomButtonSetLit(*(int*)((nint)minigame + 52), false);
            if (CustomButtonHitTest(*(int*)((nint)minigame + 36), point)) {
                ModelSetCursor((CModel*)*(int*)((nint)minigame + 4), CursorState.Hand);
                CustomButtonSetLit(*(int*)((nint)minigame + 36), true);
            } else if (CustomButtonHitTest(*(int*)((nint)minigame + 52), point)) {
                ModelSetCursor((CModel*)*(int*)((nint)minigame + 4), CursorState.Hand);
                CustomButtonSetLit(*(int*)((nint)minigame + 52), true);
            } else if (CustomButtonHitTest(*(int*)((nint)minigame + 48), point)) {
                ModelSetCursor((CModel*)*(int*)((nint)minigame + 4), CursorState.Hand);
                CustomButtonSetLit(*(int*)((nint)minigame + 48), true);
            } else if (CustomButtonHitTest(*(int*)((nint)minigame + 44), point)) {
                ModelSetCursor((CModel*)*(int*)((nint)minigame + 4), CursorState.Hand);
                CustomButtonSetLit(*(int*)((nint)minigame + 44), true);
            } else if (CustomButtonHitTest(*(int*)((nint)minigame + 40), point)) {
                ModelSetCursor((CModel*)*(int*)((nint)minigame + 4), CursorState.Hand);
                CustomButtonSetLit(*(int*)((nint)minigame + 40), true);
            } else {
                // With no button hit, state 1 checks the ten choice images at 92 to 128, and state
                // 4 passes the move to the reward scene at 56. Other states change nothing more.
                uint remaining;
                CMinigame3_5* slot;
                int state = *(int*)((nint)minigame + 24);
                if (state != 1) {
                    if (state == 4) {
                        RewardSceneOnMouseMove(*(int*)((nint)minigame + 56), point);
                    }
                } else {
                    slot = (CMinigame3_5*)((nint)minigame + 92);
                    remaining = 10u;
                    do {
                        // The loop does not stop at the first hit; overlapping hits just set the
                        // hand cursor again.
                        if (ClickableImageHitTest(*(int*)slot, point)) {
                            ModelSetCursor((CModel*)*(int*)((nint)minigame + 4), CursorState.Hand);
                        }
                        slot = (CMinigame3_5*)((nint)slot + 4);
                        remaining = remaining - 1u;
                    } while (remaining > 0u);
                }
            }
        }
    }
    /// <summary>
    /// Stores the size, places the top bar and draws by the state at 24 in the same pattern as
    /// Minigame3_2Draw. State 1 shows one round: an item on the left and its two choices stacked on
    /// the right.
    /// </summary>
    internal static unsafe void Minigame3_5Draw(CMinigame3_5* minigame, int w, int h) {
        *(int*)((nint)minigame + 16) = w;
        *(int*)((nint)minigame + 20) = h;
        // Minigame3_5Teardown ends by setting this byte to 1 and the state to 0. While it is nonzero, Minigame3_5Build and Minigame3_5Layout
        // run before anything is placed.
        if (*(byte*)((nint)minigame + 12) != 0) {
            Minigame3_5Build(minigame);
            Minigame3_5Layout(minigame, w, h);
        }
        DrawImageStretched(*(int*)((nint)minigame + 32), w, h);
        SetImageScale(*(int*)((nint)minigame + 136), 2f);
        SetImagePosition(*(int*)((nint)minigame + 136), w / 2, 64);
        CustomButtonSetPosition(*(int*)((nint)minigame + 36), 80, 52);
        CustomButtonSetPosition(*(int*)((nint)minigame + 40), w - 346, 52);
        CustomButtonSetPosition(*(int*)((nint)minigame + 48), w - 250, 52);
        CustomButtonSetPosition(*(int*)((nint)minigame + 44), w - 154, 52);
        CustomButtonSetPosition(*(int*)((nint)minigame + 52), w - 58, 52);
        double height;
        switch (*(int*)((nint)minigame + 24)) {
        case 0:
            height = h;
            // Scaling by h / 850 keeps these images the same share of the screen height; at h =
            // 850 the scale here is 1.2 and at h = 425 it is 0.6.
            SetImageScale(*(int*)((nint)minigame + 64), (float)(height / 850d * 1.2));
            SetImagePosition(*(int*)((nint)minigame + 64), (int)(w * 0.5), (int)(height * 0.5));
            ModelDimScreen((CModel*)*(int*)((nint)minigame + 4), w, h);
            CustomButtonDraw(*(int*)((nint)minigame + 48));
            DrawImage(*(int*)((nint)minigame + 64));
            DrawImage(*(int*)((nint)minigame + 136));
            break;
        case 1:
            CustomButtonDraw(*(int*)((nint)minigame + 36));
            CustomButtonDraw(*(int*)((nint)minigame + 40));
            CustomButtonDraw(*(int*)((nint)minigame + 44));
            DrawImage(*(int*)((nint)minigame + 28));
            height = h;
            double centerY;
            int round, currentRound, choiceX;
            float choiceScale;
            double centerX;
            double ratio = height / 850d;
            // The int at 160 selects the round. Minigame3_5Teardown walks five item slots and five choice pairs,
            // so a round above 4 falls outside them.
            SetImageScale(*(int*)(*(int*)((nint)minigame + 160) * 4 + (nint)minigame + 72), (float)(ratio * 1.2));
            centerY = height * 0.5;
            centerX = w * 0.5;
            // The item is scaled by ratio * 1.2 and moved left of centre by 450/850 of the height.
            // With w = 1200 and h = 850 it lands at x = 150, y = 425.
            SetImagePosition(*(int*)(*(int*)((nint)minigame + 160) * 4 + (nint)minigame + 72), (int)(centerX - height * 450d / 850d), (int)centerY);
            choiceScale = (float)(ratio * 1.5);
            SetImageScale(*(int*)(*(int*)((nint)minigame + 160) * 8 + (nint)minigame + 92), choiceScale);
            // Both choices share x = centre + 50/850 of the height, which is 650 in that example.
            choiceX = (int)(height * 50d / 850d + centerX);
            currentRound = *(int*)((nint)minigame + 160);
            // The int at 140 + 4 * round picks which member of the pair goes on top. Pair slot
            // round * 2 + that int is placed above the centre, and the other slot below. With 0
            // the first choice is on top, and with 1 the second. This pairing holds only for the
            // values 0 and 1.
            SetImagePosition(*(int*)((currentRound * 2 + *(int*)(currentRound * 4 + (nint)minigame + 140)) * 4 + (nint)minigame + 92), choiceX, (int)(centerY - h * 230 / 850));
            SetImageScale(*(int*)(*(int*)((nint)minigame + 160) * 8 + (nint)minigame + 96), choiceScale);
            round = *(int*)((nint)minigame + 160);
            int bottomChoice = *(int*)(round * 4 + (nint)minigame + 140) == 0 ? 1 : 0;
            // The vertical offsets h*230/850 and h*220/850 use integer division, unlike the double
            // arithmetic around them; with h = 850 the choices land at y = 195 and 645.
            SetImagePosition(*(int*)((round * 2 + bottomChoice) * 4 + (nint)minigame + 92), choiceX, (int)(h * 220 / 850 + centerY));
            // Scales are set and images drawn by pair slot, at round * 8 from 92 and from 96,
            // whichever of the two the int at 140 put on top.
            DrawImage(*(int*)(*(int*)((nint)minigame + 160) * 4 + (nint)minigame + 72));
            DrawImage(*(int*)(*(int*)((nint)minigame + 160) * 8 + (nint)minigame + 92));
            DrawImage(*(int*)(*(int*)((nint)minigame + 160) * 8 + (nint)minigame + 96));
            DrawImage(*(int*)((nint)minigame + 136));
            break;
        case 2:
            ModelDimScreen((CModel*)*(int*)((nint)minigame + 4), w, h);
            CustomButtonDraw(*(int*)((nint)minigame + 48));
            // The image at 132 is shown centred at scale 1 over the dimmed scene.
            SetImagePosition(*(int*)((nint)minigame + 132), (int)(w * 0.5), (int)(h * 0.5));
            SetImageScale(*(int*)((nint)minigame + 132), 1f);
            DrawImage(*(int*)((nint)minigame + 132));
            DrawImage(*(int*)((nint)minigame + 136));
            break;
        case 3:
            CustomButtonDraw(*(int*)((nint)minigame + 48));
            Minigame3_5DrawResults(minigame, w, h);
            break;
        case 4:
            // State 4 here calls RewardSceneDraw without setting a maximum first, unlike
            // Minigame3_2Draw.
            RewardSceneDraw(*(int*)((nint)minigame + 56), w, h);
            break;
        }
        CustomButtonDraw(*(int*)((nint)minigame + 52));
        CustomButtonDraw(*(int*)((nint)minigame + 36));
        CustomButtonDraw(*(int*)((nint)minigame + 44));
    }
    internal static unsafe CMinigame3_5Controller* Minigame3_5ControllerConstruct(CMinigame3_5Controller* controller, CModel* model) {
        *(CModel**)controller = model;
        return controller;
    }
    internal static unsafe void Minigame3_5ControllerDestruct(CMinigame3_5Controller* controller) {
    }
    /// <summary>
    /// Releases the background at 28 and the four buttons at 56 to 68 with explicit destroy and
    /// delete, then resets the state at 24 to 0 and sets the byte at 12 to 1.
    /// </summary>
    internal static unsafe void MinigameRewardsTeardown(CMinigameRewards* rewards) {
        CCustomButton* fourthButton, thirdButton, secondButton, firstButton;
        CClickableImage* background = (CClickableImage*)*(int*)((nint)rewards + 28);
        if (background != null) {
            DestroyClickableImage(background);
            delete(background);
        }
        firstButton = (CCustomButton*)*(int*)((nint)rewards + 56);
        if (firstButton != null) {
            CustomButtonDestruct(firstButton);
            delete(firstButton);
        }
        secondButton = (CCustomButton*)*(int*)((nint)rewards + 60);
        if (secondButton != null) {
            CustomButtonDestruct(secondButton);
            delete(secondButton);
        }
        thirdButton = (CCustomButton*)*(int*)((nint)rewards + 64);
        if (thirdButton != null) {
            CustomButtonDestruct(thirdButton);
            delete(thirdButton);
        }
        fourthButton = (CCustomButton*)*(int*)((nint)rewards + 68);
        if (fourthButton != null) {
            CustomButtonDestruct(fourthButton);
            delete(fourthButton);
        }
        *(int*)((nint)rewards + 24) = 0;
        *(sbyte*)((nint)rewards + 12) = 1;
    }
    internal static unsafe CMinigameRewardsController* MinigameRewardsControllerConstruct(CMinigameRewardsController* controller, CModel* model) {
        *(CModel**)controller = model;
        return controller;
    }
    internal static unsafe void MinigameRewardsControllerDestruct(CMinigameRewardsController* controller) {
    }
    internal static unsafe void BoolFunction(std._Bool_struct* value) {
    }
    internal static unsafe void LocaleFacetDestruct(std.locale.facet* facet) {
        LocaleFacetDestructNative(facet);
    }
    /// <summary>
    /// Prices form an int array at 56, four bytes per reward, and index is not checked against any
    /// bound.
    /// </summary>
    internal static unsafe int ModelGetRewardPrice(CModel* model, int index) {
        return *(int*)(index * 4 + (nint)model + 56);
    }
    /// <summary>
    /// A Hand request loads one system cursor, and every other value loads another. The requested
    /// state, not the loaded cursor, is stored at 12.
    /// </summary>
    internal static unsafe void ModelSetCursor(CModel* model, CursorState state) {
        if (state != CursorState.Hand) {
            AfxGetModuleState();
            SetCursor(LoadCursorA(0, 32512));
        } else {
            AfxGetModuleState();
            SetCursor(LoadCursorA(0, 32649));
        }
        *(int*)((nint)model + 12) = (int)state;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ModelCanAffordReward(CModel* model, int index) {
        int result;
        // A reward is affordable when the total at 212, which ModelAddPoints raises, minus the
        // total at 208, which ModelBuyReward raises, is at least the price. With 50 and 20, a
        // price of 30 gives true and a price of 31 gives false.
        if (*(int*)((nint)model + 212) - *(int*)((nint)model + 208) < *(int*)(index * 4 + (nint)model + 56)) {
            result = 0;
        } else {
            result = 1;
        }
        return result != 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ModelIsRewardBought(CModel* model, int index) {
        // Bought flags are one byte per reward starting at 17, just after the byte at 16 that
        // ModelToggleMute flips.
        return *(byte*)((nint)model + index + 17) != 0;
    }
    /// <summary>
    /// Nothing here checks ModelCanAffordReward or ModelIsRewardBought. Every call sets the byte at 17 + index and adds the amount
    /// at 56 + index*4 to 208 again, so the difference returned by ModelGetPointsLeft can drop below zero.
    /// </summary>
    internal static unsafe void ModelBuyReward(CModel* model, int index) {
        *(sbyte*)((nint)model + index + 17) = 1;
        *(int*)((nint)model + 208) = *(int*)((nint)model + 208) + *(int*)(index * 4 + (nint)model + 56);
    }
    /// <summary>
    /// Flips the byte at 16. Only when the new value is nonzero are the handles at 756 and 752 sent
    /// the same message that ModelStopMusic sends; turning it back to zero sends nothing. Unlike
    /// ModelStopMusic, neither handle is checked for zero here.
    /// </summary>
    internal static unsafe void ModelToggleMute(CModel* model) {
        byte muted = (byte)(*(byte*)((nint)model + 16) == 0 ? 1 : 0);
        *(byte*)((nint)model + 16) = muted;
        if (muted != 0) {
            SendMessageA(*(int*)((nint)model + 756), 2056u, 0u, 0);
            SendMessageA(*(int*)((nint)model + 752), 2056u, 0u, 0);
        }
    }
    /// <summary>
    /// The counter at 744 rises by one per call and lifts the image at 216 that many pixels above
    /// the centre. The alpha at 748 falls by 0.01 per call and is held at 0.
    /// </summary>
    internal static unsafe void ModelDrawFloatingImage(CModel* model, int w, int h) {
        *(int*)((nint)model + 744) = *(int*)((nint)model + 744) + 1;
        int frame = *(int*)((nint)model + 744);
        float alpha = (float)(*(float*)((nint)model + 748) - 0.01);
        *(float*)((nint)model + 748) = alpha;
        if (alpha < 0f) {
            *(float*)((nint)model + 748) = 0f;
        }
        // The check runs on the already incremented value, so at 101 the counter resets to 0
        // before positioning, and the offset shown stays within 0 to 100. Nothing here raises the
        // alpha again, so from 1 the image is fully faded after about 100 calls.
        if (frame > 100) {
            *(int*)((nint)model + 744) = 0;
        }
        SetImagePosition(*(int*)((nint)model + 216), w / 2, h / 2 - *(int*)((nint)model + 744));
        SetImageAlpha(*(int*)((nint)model + 216), *(float*)((nint)model + 748));
        DrawImage(*(int*)((nint)model + 216));
    }
    /// <summary>
    /// Scores form a table at 260 with 11 ints per category, so category 2, level 3 lands at 260 +
    /// (22 + 3) * 4 = 360. A level above 10 writes into the next category's row.
    /// </summary>
    internal static unsafe void ModelSetScore(CModel* model, int category, int level, int score) {
        *(int*)((category * 11 + level) * 4 + (nint)model + 260) = score;
    }
    /// <summary>
    /// Points are only ever added to 212; ModelBuyReward records spending by adding to 208 instead
    /// of subtracting here.
    /// </summary>
    internal static unsafe void ModelAddPoints(CModel* model, int score) {
        *(int*)((nint)model + 212) = *(int*)((nint)model + 212) + score;
    }
    /// <summary>
    /// This is the same difference that ModelCanAffordReward compares against the amount.
    /// </summary>
    internal static unsafe int ModelGetPointsLeft(CModel* model) {
        return *(int*)((nint)model + 212) - *(int*)((nint)model + 208);
    }
    internal static unsafe CSubMenu* ModelGetSubMenu(CModel* model) {
        return (CSubMenu*)*(int*)((nint)model + 256);
    }
    internal static unsafe GameState ModelGetGameState(CModel* model) {
        return (GameState)(*(int*)model);
    }
    internal static unsafe void ModelSetCategory(CModel* model, CategoryType type) {
        *(int*)((nint)model + 4) = (int)type;
    }
    internal static unsafe std.MinigameVector* ModelGetCurrentMinigames(CModel* model) {
        return GetCategoryMinigames(ModelGetCurrentCategory(model));
    }
    /// <summary>
    /// Sets the raster position once and draws each character until the terminating zero, so an
    /// empty string draws nothing. Each glutBitmapCharacter call moves the raster position past the
    /// character, which is why no x step is computed here.
    /// </summary>
    internal static unsafe void ModelDrawText(CModel* model, float x, float y, void* font, sbyte* text) {
        glRasterPos2f(x, y);
        sbyte character;
        sbyte* cursor = text;
        sbyte first = *text;
        if (first != 0) {
            character = first;
            do {
                glutBitmapCharacter(font, character);
                cursor = (sbyte*)((nint)cursor + 1);
                character = *cursor;
            } while (character != 0);
        }
    }
    /// <summary>
    /// Draws one quad over the whole area from (0,0) to (w,h) in black with alpha 0.25, after
    /// turning off two capabilities. Only the first capability is turned back on, and the current
    /// colour stays at that translucent black after return.
    /// </summary>
    internal static unsafe void ModelDimScreen(CModel* model, int w, int h) {
        glDisable(3553u);
        glDisable(2929u);
        glColor4f(0f, 0f, 0f, 0.25f);
        glBegin(7u);
        glVertex2i(0, 0);
        glVertex2i(w, 0);
        glVertex2i(w, h);
        glVertex2i(0, h);
        glEnd();
        glEnable(3553u);
    }
    internal static unsafe CTitle* ModelGetTitle(CModel* model) {
        return (CTitle*)*(int*)((nint)model + 244);
    }
    internal static unsafe CCredits* ModelGetCredits(CModel* model) {
        return (CCredits*)*(int*)((nint)model + 248);
    }
    internal static unsafe CMainMenu* ModelGetMainMenu(CModel* model) {
        return (CMainMenu*)*(int*)((nint)model + 252);
    }
    internal static unsafe void ModelSetGameState(CModel* model, GameState state) {
        // SubMenuReset runs only when SubMenu is requested, before the new state is stored, and again even
        // if the state is already SubMenu.
        if (state == GameState.GAME_STATE_SUB_MENU) {
            SubMenuReset(*(int*)((nint)model + 256));
        }
        *(int*)model = (int)state;
    }
    internal static unsafe void ModelStopMusic(CModel* model) {
        uint handle = (uint)(*(int*)((nint)model + 752));
        if (handle != 0u) {
            SendMessageA(handle, 2056u, 0u, 0);
        }
    }
    internal static unsafe MinigameType ModelGetMinigameType(CModel* model) {
        return (MinigameType)(*(int*)((nint)model + 8));
    }
    internal static unsafe void ModelSetMinigameType(CModel* model, MinigameType type) {
        *(int*)((nint)model + 8) = (int)type;
    }
    internal static unsafe void ModelDraw(CModel* model, int screenWidth, int screenHeight) {
        // States 0 to 4 dispatch to the objects at 240 to 256. ModelGetTitle, ModelGetCredits, ModelGetMainMenu and ModelGetSubMenu read 244,
        // 248, 252 and 256 as title, credits, main menu and submenu. State 5 uses ModelDrawCurrentMinigame, and any
        // other value draws nothing.
        switch (*(int*)model) {
        case 0:
            SplashDraw(*(int*)((nint)model + 240), screenWidth, screenHeight);
            break;
        case 1:
            TitleDraw(*(int*)((nint)model + 244), screenWidth, screenHeight);
            break;
        case 2:
            CreditsDraw(*(int*)((nint)model + 248), screenWidth, screenHeight);
            break;
        case 3:
            MainMenuDraw(*(int*)((nint)model + 252), screenWidth, screenHeight);
            break;
        case 4:
            SubMenuDraw(*(int*)((nint)model + 256), screenWidth, screenHeight);
            break;
        case 5:
            ModelDrawCurrentMinigame(model, screenWidth, screenHeight);
            break;
        }
    }
    internal static unsafe void StringFreeAndReset(std.basic_string* text) {
        // A capacity of 16 or more at offset 20 means the first word points to a separate buffer,
        // which is freed. The reset then sets capacity 15, length 0 at 16 and a zero first
        // character in the object itself, leaving an empty string.
        if (16u <= (uint)(*(int*)((nint)text + 20))) {
            delete(*(void**)text);
        }
        *(int*)((nint)text + 20) = 15;
        *(int*)((nint)text + 16) = 0;
        *(sbyte*)text = 0;
    }
    /// <summary>
    /// Zeroes the begin, last and capacity words, giving an empty vector with no storage.
    /// </summary>
    internal static unsafe std.CategoryVector* CategoryVectorConstruct(std.CategoryVector* vector) {
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        return vector;
    }
    internal static unsafe void CategoryVectorPushBack(std.CategoryVector* vector, CCategory** _Val) {
        uint last = (uint)(*(int*)((nint)vector + 4));
        int isInside;
        // True only when _Val points into this vector's own range, at or after begin and before
        // last. Such a source can be moved when CategoryVectorReserve grows the storage, so its position is kept as
        // an index and its address is worked out again after the growth.
        if (!((nuint)(nint)_Val >= last) && !((uint)(*(int*)vector) > (nuint)(nint)_Val)) {
            isInside = 1;
        } else {
            isInside = 0;
        }
        if ((byte)isInside != 0) {
            // The index is the byte distance from begin divided by 4, one pointer per element.
            // With _Val 8 bytes past begin it is 2, and the source is read again from begin + 8
            // after any growth.
            uint index = (uint)(int)((nint)_Val - *(int*)vector >> 2);
            // Growth by one happens only when last has reached the capacity word at offset 8.
            if ((int)last == *(int*)((nint)vector + 8)) {
                CategoryVectorReserve(vector, 1u);
            }
            // The new element is built at last from the recomputed source address, then last moves
            // on by 4 bytes, one element.
            CategoryPointerConstruct((std.CategoryAllocator*)((nint)vector + 12), *(int*)((nint)vector + 4), (int)(index * 4u) + *(int*)vector);
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 4;
        } else {
            if ((int)last == *(int*)((nint)vector + 8)) {
                CategoryVectorReserve(vector, 1u);
            }
            // An argument from outside the vector is not moved by the growth, so it is copied from
            // _Val directly.
            CategoryPointerConstructCopy((std.CategoryAllocator*)((nint)vector + 12), *(int*)((nint)vector + 4), _Val);
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 4;
        }
    }
    internal static unsafe void MinigameVectorPushBack(std.MinigameVector* vector, CAbstractMinigame** _Val) {
        uint last = (uint)(*(int*)((nint)vector + 4));
        int isInside;
        // Same guard as in CategoryVectorPushBack: an argument inside this vector's own range is kept as an index
        // while MinigameVectorReserve may grow the storage.
        if (!((nuint)(nint)_Val >= last) && !((uint)(*(int*)vector) > (nuint)(nint)_Val)) {
            isInside = 1;
        } else {
            isInside = 0;
        }
        if ((byte)isInside != 0) {
            // As in CategoryVectorPushBack, the byte distance divided by 4 gives the element index
            // that survives a reallocation.
            uint index = (uint)(int)((nint)_Val - *(int*)vector >> 2);
            if ((int)last == *(int*)((nint)vector + 8)) {
                MinigameVectorReserve(vector, 1u);
            }
            // After any growth the source is taken as begin + index * 4 in the current storage;
            // the element is built at last, and last then advances by 4 bytes.
            MinigamePointerConstruct((std.MinigameAllocator*)((nint)vector + 12), *(int*)((nint)vector + 4), (int)(index * 4u) + *(int*)vector);
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 4;
        } else {
            if ((int)last == *(int*)((nint)vector + 8)) {
                MinigameVectorReserve(vector, 1u);
            }
            // Both branches use MinigamePointerConstruct, once with the recomputed address and
            // once with _Val itself.
            MinigamePointerConstruct((std.MinigameAllocator*)((nint)vector + 12), *(int*)((nint)vector + 4), _Val);
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 4;
        }
    }
    /// <summary>
    /// Lock and unlock must pair with FileBufferUnlock. A zero file handle is skipped in both.
    /// </summary>
    internal static unsafe void FileBufferLock(std.filebuf* stream) {
        uint file = (uint)(*(int*)((nint)stream + 84));
        if (file != 0u) {
            _lock_file(file);
        }
    }
    internal static unsafe void FileBufferUnlock(std.filebuf* stream) {
        uint file = (uint)(*(int*)((nint)stream + 84));
        if (file != 0u) {
            _unlock_file(file);
        }
    }
}
