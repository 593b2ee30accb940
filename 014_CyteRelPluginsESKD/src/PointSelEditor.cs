using System;
using CyteRel.bCAD4;
using CyteRel.Plugins.ESKD.Dimensions;

using System.Windows.Forms;

namespace CyteRel.Plugins.ESKD
{
    public class PointSelEditor : Editor
    {
        private PointEditorState _state;
        private bCADEditor apiEditor;
        /// <summary>
        /// Zero, level and text points are kept in world coordinates, always three elements each;
        /// getPoint and setZero copy exactly indexes 0 to 2.
        /// </summary>
        public double[] zeroPoint = new double[3];
        public double[] levelPoint = new double[3];
        public double[] textPoint = new double[3];

        // Параметры выноски
        dim.OrdinateSignDim _signDim = new dim.OrdinateSignDim();
        dim.DimensionParam dimParam = new dim.DimensionParam();

        private enum PointEditorState
	    {
            Start,
            Level,
            Text
	    }

        /// <summary>
        /// _state starts at Start, its default, so the first-point prompt shows as soon as the tool
        /// opens.
        /// </summary>
        public PointSelEditor(bCADEditor editor) : base(editor)
        {
            apiEditor = editor;
            OnState();
        }

        /// <summary>
        /// Sets the status prompt for whichever of the three clicks comes next.
        /// </summary>
        private void OnState()
        {
            if (_state == PointEditorState.Start)
                setStatusString(DimStrings.ID_ZERO_POINT);
            else
                if (_state == PointEditorState.Level)
                setStatusString(DimStrings.ID_HEIGHT_LEVEL);
            else
                    setStatusString(DimStrings.ID_SIGN_COORD);
        }

        /// <summary>
        /// dest must hold at least three elements. The values are copied, so the caller keeps no
        /// reference to textPoint.
        /// </summary>
        public virtual void getPoint(double[] dest)
        {
            dest[0] = textPoint[0];
            dest[1] = textPoint[1];
            dest[2] = textPoint[2];
        }

        /// <summary>
        /// Copies rather than keeping the reference, so the caller may reuse its array.
        /// </summary>
        public virtual void setZero(double[] point)
        {
            zeroPoint[0] = point[0];
            zeroPoint[1] = point[1];
            zeroPoint[2] = point[2];
        }


        /// <summary>
        /// The level point keeps the zero point's screen X and depth and takes only Y from the
        /// click, so the mark always sits straight above or below zero in the view. Zero at view
        /// (10, 5, 0) and a click at (40, 25, 3) give (10, 25, 0).
        /// </summary>
        void onLevel(double[] world)
        {
            // Смещаемся от zero к world
            double[] sp = new double[3];
            double[] dp = new double[3];
            Tform viewTform = bCAD.getViewTform();
            viewTform.tformVector(sp, zeroPoint); // sp - координаты zero в плоскости экрана
            viewTform.tformVector(dp, world); // dp - координаты world в плоскости экрана
            dp[0] = sp[0];
            dp[2] = sp[2];
            // Переопределяем координаты уровня как смещение в плоскости экрана
            // обратно в МСК
            viewTform.tformVector(levelPoint, dp, true);
        }

        /// <summary>
        /// The text point takes X from the click and Y and depth from the level point. A click
        /// below the level moves it down by one font height.
        /// </summary>
        void onText(double[] world)
        {
            double[] sp = new double[3];
            double[] dp = new double[3];
            Tform viewTform = bCAD.getViewTform();
            viewTform.tformVector(sp, levelPoint); // sp - координаты уровня в плоскости экрана
            viewTform.tformVector(dp, world); // dp - координаты world в плоскости экрана
            double add = 0;
            if (dp[1] < sp[1])
            {
                Tform screenTform = bCAD.getScreenTform();
                double scale = screenTform.dir[0];
                // The offset is one font height in view units, independent of the screen scale.
                add = _signDim.fontH; // Чтобы текст не закрывал выноску
            }
            dp[1] = sp[1] - add;
            dp[2] = sp[2];
            // Переопределяем координаты текста как смещение в плоскости экрана
            // обратно в МСК
            viewTform.tformVector(textPoint, dp, true);
        }

        // Левая кнопка
        public override void onLButtonDw(int nFlags, double[] world)
        {
            applyObjectSnap(nFlags, world);
            base.onLButtonDw(nFlags, world);
            // Первая точка, определяющая положение точки нуля отметки
            if (_state == PointEditorState.Start)
            {
                setZero(world);
                _state = PointEditorState.Level; // На следующее состояние
            }
            else
                // Состояние второго указанного пункта - положение текущего уровня
            if(_state == PointEditorState.Level)
                {
                    onLevel(world);

                    // Надо узнать значение отметки
                    dim.DimensionDraw._inMM = DimSettings.Default.LevelInMM;

                    // The drawing scale is applied only when dimParam.inscale is set; otherwise
                    // the value is measured at 1:1.
                    _signDim.val = dim.DimensionDraw.getOrdinate(zeroPoint, levelPoint, dimParam.inscale ? dimParam.Scale : 1);

                    if (DimSettings.Default.OrdinateComment)
                    {
                        OrdinateForm OrdinateDlg = new OrdinateForm(_signDim);
                        DialogResult res = apiEditor.ShowModalForm(OrdinateDlg);
                        // Cancelling the comment dialog ends the whole tool, not just this step.
                        if (res == DialogResult.Cancel)
                        {
                            onExit(1); // res = 1 - окно отменено
                            apiEditor.StopTool();  // Сбрасываем курсор
                            return;
                        }
                        // Takes the object from the dialog, so later setup changes apply to it.
                        _signDim = OrdinateDlg.SignDim;
                    }
                    else // Указан значок отметки - значит комментарий отсутствует
                        _signDim.cap  = string.Empty;

                    _state = PointEditorState.Text;
                }
                else // Состояние третьего указанного пункта
                {
                    onText(world);
                    // Сохраняем настройки контекста до вставки выноски
                    drarebex.ContextSaver cs = new drarebex.ContextSaver();

                    // Активизация нужного слоя типовой выноски уровня
                    string layerName = Plugins.ESKD.Properties.Strings.IDS_LEVELS;
                    
                    // The layer is created before it is made current, so the mark always lands on
                    // the levels layer.
                    bCAD.createLayer(layerName);
                    bCAD.setLayer(layerName, true, true);

                    // Вызываем процедуру вставки выноски
                    dim.DimensionDraw.drawOrdinateSign(_signDim, levelPoint, textPoint);

                    // Must follow drawOrdinateSign. The mark is drawn with the levels layer
                    // current, and the user's previous context is restored afterwards.
                    cs.revert(); // Восстановление контекста

                    // Вывод на экран команд, при этом рестарт в начале нарисованной ранее выноски
                    bCAD.fixState(0);

                    // zeroPoint is kept, so further marks measure from the same zero without
                    // picking it again.
                    _state = PointEditorState.Level;    // Выбор уровня на том же уровне
                }
            OnState();
        }

        // Правая кнопка
        public override void onRButtonDw(int nFlags, double[] world)
        {
            // Right click steps back one state: Text goes to Level, Level goes to Start, and at
            // Start it closes the tool.
            if (_state == PointEditorState.Start)
            {
                onExit(1); // res = 1 - окно отменено
                apiEditor.StopTool();  // Сбрасываем курсор
                return;
            }
            else
                if (_state == PointEditorState.Level)
                {
                    _state = PointEditorState.Start;
                }
                else
                    _state = PointEditorState.Level;
            OnState();
        }

        public override void onMButtonDw(int nFlags, double[] world)
        {
            Setup();
        }

        public override void onChar(char nChar)
        {
            // Если нажата клавиша Esc
            if (nChar == '\x1b')
                onExit(1); // res = 1 - окно отменено
            else
                base.onChar(nChar);
        }

        /// <summary>
        /// Returns true only when the options dialog is accepted; otherwise _signDim stays as it
        /// was.
        /// </summary>
        public override bool Setup()
        {
            OrdinateOptionsForm f1 = new OrdinateOptionsForm();
            f1.setParam(_signDim);
            DialogResult res = f1.ShowDialog();
            if (res == DialogResult.OK)
            {
                _signDim = f1.getParam();
            }
            else
            {
                f1.setParam(_signDim);
            }
            return res == DialogResult.OK;
        }

        internal virtual void onExit(int res)
        {
             exit(res);
        }

        /// <summary>
        /// Rubber-band preview. In the Level state it draws a vertical line from the zero point's
        /// screen X to the cursor. In the Text state it draws the leader, arrow, shelf and text
        /// background frames.
        /// </summary>
        public override void drawCursor(int x, int y)
        {
            drawCross(x, y, true);
            Tform viewTform = bCAD.getViewTform();
            Tform screenTform = bCAD.getScreenTform();

            if (_state == PointEditorState.Level)
            {
                double[] p = new double[3];
                viewTform.tformVector(p, zeroPoint);
                screenTform.tformVector(p, p);

                drawLine((int)p[0], (int)p[1], (int)p[0], y);
            }
            else if (_state == PointEditorState.Text)
            {
                double scale = screenTform.dir[0];

                double[] p = new double[3];
                viewTform.tformVector(p, levelPoint); // sp - координаты уровня в плоскости экрана
                screenTform.tformVector(p, p); // p - координаты уровня на экране

                int p0x = (int)p[0];
                int p0y = (int)p[1];

                // The cursor's side of the level point decides which way the leader, arrow and
                // shelf point.
                int sgnX = x < p0x ? -1 : 1;
                int sgnY = y < p0y ? -1 : 1;

                // Model sizes become pixels by rounding size times scale.
                int shelfWidth = (int) (_signDim.shelfWidth * scale + 0.5);     // Ширина полки
                int extWidth = (int)(_signDim.extensionWidth * scale + 0.5);    // Ширина выноски
                int arrowHeight = (int) (_signDim.arrowHeight * scale + 0.5);   // Высота стрелки
                int height = (int) (_signDim.exportationHeigth * scale + 0.5);  // Выноска над полкой

                int fontH = (int)(_signDim.fontH * scale + 0.5); // Для расчета размера фона под строкой

                // On the negative-Y side, the arrow and riser each grow by one font height to
                // leave room for the text line.
                if (sgnY < 0)
                {
                    arrowHeight += fontH;
                    height += fontH;
                }

                drawLine(p0x, p0y, x + sgnX * extWidth, p0y);
                drawLine(x, p0y, x - arrowHeight, p0y + sgnY * arrowHeight); // Стрелка
                drawLine(x, p0y, x + arrowHeight, p0y + sgnY * arrowHeight);
                drawLine(x, p0y, x, p0y + sgnY * (arrowHeight + height)); // Длина над полками
                drawLine(x, p0y + sgnY * (arrowHeight + height), x + sgnX * shelfWidth, p0y + sgnY * (arrowHeight + height));

                // Изображение фона под текстом (изображения полос, закрывающих фон под текстом)

                double fontWidth = _signDim.fontH * dim.DimensionConst.FONTWIDTHFACTOR;

                double italic = System.Math.Tan(dim.DimensionConst.ITAL) * _signDim.fontH;

                double len1 = 0;

                // Text width includes the italic overhang tan(ITAL) * fontH. Empty or null strings
                // give 0, and no frame is drawn for them.
                if (_signDim.val != null && _signDim.val.Length > 0)
                    len1 = bCAD.textLength(_signDim.val, "DEFAULT", fontWidth) + italic;

                double len2 = 0;

                if (_signDim.cap != null && _signDim.cap.Length > 0)
                    len2 = bCAD.textLength(_signDim.cap, "DEFAULT", fontWidth) + italic;

                if (len1 > 0) // Ширина знака больше 0 - есть, что писать - рисуем каркас
                {
                    int Len = (int)(len1 * scale + 0.5);
                    if (sgnY == 1)
                        drawRectWH(x + sgnX * (shelfWidth - Len) / 2, p0y + sgnY * (arrowHeight + height) + 1, Len * sgnX, fontH - 1);
                    else
                        drawRectWH(x + sgnX * (shelfWidth + arrowHeight - Len) / 2, p0y + sgnY * (arrowHeight + height) + 1, Len * sgnX, fontH - 1);
                }
                if (len2 > 0) // Ширина знака больше 0 - есть, что писать - рисуем каркас
                {
                    int Len = (int)(len2 * scale + 0.5);
                    if (sgnY == 1)
                        drawRectWH(x + sgnX * (shelfWidth + arrowHeight - Len) / 2, p0y + sgnY * (arrowHeight + height) - fontH, Len * sgnX, fontH - 1);
                    else
                        drawRectWH(x + sgnX * (shelfWidth - Len) / 2, p0y + sgnY * (arrowHeight + height) - fontH, Len * sgnX, fontH - 1);
                }
            }
        }
    }
}
