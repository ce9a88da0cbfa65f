using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using Svg;
using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    /// <summary>
    /// Класс легенды для чертежа.
    /// </summary>
    internal class PlanLegend : IPlanLegend, ISvgGetGroup, ISvgOrderElements
    {
        #region Константы

        /// <summary>
        /// Интервал между легендами в мм.
        /// </summary>
        private readonly float interval = 3;

        /// <summary>
        /// Отступ от края страницы.
        /// </summary>
        private readonly float margin = 2;

        /// <summary>
        /// Максимальная доля максимальной рисовального пространства на странице, которую легенда занимает в вертикальной или горизонтальной пложкости.
        /// </summary>
        private readonly float maxLegendSpace = 0.35f;

        /// <summary>
        /// Масштабный коэффициент.
        /// </summary>
        public float ScalingFactor
        {
            get { return scalingFactor; }
            private set
            {
                // With rescaling off, the factor always stays 1, whatever RescalingFactor
                // computes.
                if (rescaleLegend)
                {
                    scalingFactor = Math.Min(value, 1);
                }
                else
                {
                    scalingFactor = 1;
                }
            }
        }

        private float scalingFactor = 1;

        /// <summary>
        /// Позиция легенды на странице.
        /// </summary>
        public PlanLegendPosition PlanLegendPosition { get { return position; } }

        #endregion Константы

        #region Private поля

        /// <summary>
        /// Возможное рисовательное пространство страницы.
        /// </summary>
        private readonly RectangleF possibleDrawingAreaPage;

        /// <summary>
        /// Заголовок легенды.
        /// </summary>
        private readonly string legendHeader;

        /// <summary>
        /// Позиция легенды на странице.
        /// </summary>
        private readonly PlanLegendPosition position;

        /// <summary>
        /// Показывает, нужно ли поменять размер легенды.
        /// </summary>
        private readonly bool rescaleLegend;

        /// <summary>
        /// Список для записей в легенде.
        /// </summary>
        private readonly List<ISvgLegendEntry> svgLegendEntries;

        /// <summary>
        /// Рамка легенды.
        /// </summary>
        private ISvgPlanElement frame;

        #endregion Private поля

        #region Свойства

        /// <summary>
        /// Возвращает список записей в легенде.
        /// </summary>
        public List<ISvgLegendEntry> SvgLegendEntries
        {
            get { return svgLegendEntries; }
        }

        /// <summary>
        /// Возвращает или задает рамку легенды.
        /// </summary>
        public ISvgPlanElement Frame
        {
            get { return frame; }
            private set { frame = value; }
        }

        #endregion Свойства

        #region Конструктор

        /// <summary>
        /// Класс легенды для чертежа.
        /// </summary>
        /// <param name="possibleDrawingAreaPage">Возможное рисовательное пространство страницы.</param>
        /// <param name="position">Позиция легенды на странице.</param>
        /// <param name="legendHeader">Заголовок легенды.</param>
        /// <param name="rescaleLegend">Показывает, нужно ли поменять размер легенды.</param>
        public PlanLegend(RectangleF possibleDrawingAreaPage, PlanLegendPosition position, string legendHeader, bool rescaleLegend)
        {
            // Задание размера легенды
            this.possibleDrawingAreaPage = possibleDrawingAreaPage;

            this.legendHeader = legendHeader;

            this.rescaleLegend = rescaleLegend;

            this.svgLegendEntries = new List<ISvgLegendEntry>();
            this.position = position;
        }

        #endregion Конструктор

        #region Public методы

        /// <summary>
        /// Возвращает рисовательное пространство легенды.
        /// </summary>
        public RectangleF GetDrawingAreaLegend()
        {
            if (!SvgLegendEntries.Any() || PlanLegendPosition == PlanLegendPosition.None)
            {
                var pointF = this.possibleDrawingAreaPage.Location;
                pointF.X += margin;
                pointF.Y += margin;
                return new RectangleF(pointF, new SizeF(0, 0));
            }

            float width = possibleDrawingAreaPage.Width;
            float height = possibleDrawingAreaPage.Height;

            // Frame is read here, so OrderElements must have run before, unless the list is empty
            // or the legend is hidden.
            var frameSize = Frame.Bounds;

            switch (PlanLegendPosition)
            {
                case PlanLegendPosition.Top:
                case PlanLegendPosition.Bottom:
                    // Масштабируем рисовательное пространство, т. к. оно показывает только максимальную длину
                    height = Math.Min(frameSize.Height, maxLegendSpace * possibleDrawingAreaPage.Height);
                    break;
                case PlanLegendPosition.Left:
                // Left and Right legends fill the page height, so only the width is limited, in
                // the same way as the height for Top and Bottom.
                case PlanLegendPosition.Right:
                    // Масштабируем рисовательное пространство, т. к. оно показывает только максимальную длину
                    width = Math.Min(frameSize.Width, maxLegendSpace * possibleDrawingAreaPage.Width);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            // The margin is taken on both sides. A legend smaller than twice the margin becomes
            // zero, not negative.
            width -= 2 * margin;
            height -= 2 * margin;

            width = Math.Max(width, 0);
            height = Math.Max(height, 0);

            return new RectangleF(frameSize.X, frameSize.Y, width, height);
        }

        /// <summary>
        /// Расчитывает рисовательное пространство плана.
        /// </summary>
        public RectangleF GetDrawingAreaPlan()
        {
            var x = this.possibleDrawingAreaPage.X;
            var y = this.possibleDrawingAreaPage.Y;

            // Надо вычесть, т. к. еще нужны отступы вверху и вниз
            float width = this.possibleDrawingAreaPage.Width - 2 * margin;
            float height = this.possibleDrawingAreaPage.Height - 2 * margin;

            // With no legend, the plan gets the whole area inside the margins.
            if (!SvgLegendEntries.Any() || PlanLegendPosition == PlanLegendPosition.None)
            {
                x += margin;
                y += margin;
                return new RectangleF(x, y, width, height);
            }

            // Frame bounds are unscaled, so they are multiplied by the factor to get the space the
            // legend really takes.
            var legendWidth = Frame.Bounds.Width * ScalingFactor;
            var legendHeight = Frame.Bounds.Height * ScalingFactor;
            switch (PlanLegendPosition)
            {
                case PlanLegendPosition.Top:
                    height -= legendHeight;
                    // The plan moves below the legend, plus one margin of gap.
                    y += legendHeight + margin;
                    break;
                case PlanLegendPosition.Bottom:
                    height -= legendHeight;
                    break;
                case PlanLegendPosition.Left:
                    width -= legendWidth;
                    // The plan moves right of the legend. Y is also moved down one margin, as in
                    // the no-legend case.
                    x += legendWidth + margin;
                    y += margin;
                    break;
                case PlanLegendPosition.Right:
                    width -= legendWidth;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Рисовательное пространство не должно быть меньше нуля
            width = Math.Max(0, width);
            height = Math.Max(0, height);

            return new RectangleF(x, y, width, height);
        }

        /// <summary>
        /// Распределяет эелементы легенды на странице в зависимости от положения на странице.
        /// </summary>
        public void OrderElements()
        {
            // Vector is a value type, so each method gets a copy. Every OrderPlanElements and
            // CreateFrame call below starts from this page corner, not from a point moved by an
            // earlier call.
            var portSvgPlanElements = new Vector(this.possibleDrawingAreaPage.X, this.possibleDrawingAreaPage.Y);

            // The first pass lays out at the current factor only to measure the frame.
            // RescalingFactor needs that frame size.
            OrderPlanElements(portSvgPlanElements, ScalingFactor);
            CreateFrame(portSvgPlanElements);
            RescalingFactor();

            // A second layout at the new factor changes the wrapping. The frame and factor are
            // measured again so they match the new layout.
            if (rescaleLegend)
            {
                OrderPlanElements(portSvgPlanElements, ScalingFactor);
                CreateFrame(portSvgPlanElements);
                RescalingFactor();
            }

            switch (PlanLegendPosition)
            {
                case PlanLegendPosition.Top:
                case PlanLegendPosition.Left:
                    // Top and Left stay at the page corner. Only a final layout at the last factor
                    // is needed.
                    if (rescaleLegend)
                    {
                        OrderPlanElements(portSvgPlanElements, ScalingFactor);
                        CreateFrame(portSvgPlanElements);
                    }
                    break;
                case PlanLegendPosition.Bottom:
                    portSvgPlanElements.X = this.possibleDrawingAreaPage.X;
                    // Bottom starts at the page bottom minus the scaled frame height, capped at
                    // 35% of the page height. This matches the space GetDrawingAreaPlan removes.
                    portSvgPlanElements.Y =
                      possibleDrawingAreaPage.Bottom
                      - Math.Min(Frame.Bounds.Height * ScalingFactor, possibleDrawingAreaPage.Height * maxLegendSpace);
                    OrderPlanElements(portSvgPlanElements, ScalingFactor);
                    CreateFrame(portSvgPlanElements);
                    break;
                case PlanLegendPosition.Right:
                    // Right is placed from the page right edge in the same way, using the width.
                    portSvgPlanElements.X =
                       possibleDrawingAreaPage.Right
                       - Math.Min(Frame.Bounds.Width * ScalingFactor, possibleDrawingAreaPage.Width * maxLegendSpace);
                    portSvgPlanElements.Y = this.possibleDrawingAreaPage.Y;
                    OrderPlanElements(portSvgPlanElements, ScalingFactor);
                    CreateFrame(portSvgPlanElements);
                    break;
            }
        }

        /// <summary>
        /// Перемасштабирует одну сторону легенды, чтобы легенда заняла больше пространства.
        /// </summary>
        private void RescalingFactor()
        {
            var legendNobleElement = Frame.Bounds;
            var legendDrawingArea = GetDrawingAreaLegend();

            // The frame is measured unscaled, so this ratio is the factor that fits it into the
            // legend area. Example: area height 66 and frame height 100 give 0.66.
            var scalingHeight = legendDrawingArea.Height / legendNobleElement.Height;
            var scalingWith = legendDrawingArea.Width / legendNobleElement.Width;
            // The smaller ratio keeps the aspect of the legend. With rescaling on, the setter caps
            // the factor at 1, so the legend is never enlarged.
            ScalingFactor = Math.Min(scalingWith, scalingHeight);
        }

        /// <summary>
        /// Расчитывает координаты для записей в легенде и перемещает их.
        /// </summary>
        /// <param name="portSvgLegendEntries">Начальная точка для записей легенды.</param>
        /// <param name="scalingFactor">Масштабный коэффициент.</param>
        private void OrderPlanElements(Vector portSvgLegendEntries, float scalingFactor)
        {
            portSvgLegendEntries.X += margin;
            // The extra interval keeps room above the first entry for the header text, which sits
            // above the frame.
            portSvgLegendEntries.Y += margin + interval;
            // Limits are divided by the factor because entries are laid out in unscaled units.
            // Example: width 300, margin 2, factor 0.5 gives 296 / 0.5 = 592.
            var maxWidth = (possibleDrawingAreaPage.Width - 2 * margin) / scalingFactor;
            var maxHeight = (possibleDrawingAreaPage.Height - 2 * margin) / scalingFactor;
            // Widest entries go first, so the first entry in each column sets that column's width.
            var ordered = SvgLegendEntries.OrderByDescending(x => x.Entry.Bounds.Width).ToList();
            switch (PlanLegendPosition)
            {
                case PlanLegendPosition.Top:
                case PlanLegendPosition.Bottom:
                    {
                        // Max needs at least one entry. The layout starts with a single row at the
                        // tallest entry height.
                        PlanHorizontalLegend(
                            ordered,
                            portSvgLegendEntries,
                            maxWidth,
                            new List<float> { ordered.Max(x => x.Entry.Bounds.Height) });
                    }
                    break;
                case PlanLegendPosition.Right:
                case PlanLegendPosition.Left:
                    {
                        PlanVerticalLegend(ordered, portSvgLegendEntries, maxHeight);
                    }
                    break;
                case PlanLegendPosition.None:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Добавляет рамку вокруг легенды.
        /// </summary>
        private void CreateFrame(Vector portSvgLegendEntries)
        {
            // The frame encloses the current bounds of all entries, so it must be built after they
            // are positioned.
            var minTop = SvgLegendEntries.Min(x => x.Entry.Bounds.Top);
            var maxBottom = SvgLegendEntries.Max(x => x.Entry.Bounds.Bottom);
            var minLeft = SvgLegendEntries.Min(x => x.Entry.Bounds.Left);
            var maxRight = SvgLegendEntries.Max(x => x.Entry.Bounds.Right);

            var height = Math.Abs(minTop - maxBottom);
            // Five units are added to the width as spare room on the right.
            var width = Math.Abs(minLeft - maxRight) + 5;

            var legendBounds = new RectangleF(minLeft, minTop, width, height);

            var rectSvgHeight = legendBounds.Height + 2 * margin;
            var rectSvgWidth = legendBounds.Width + 2 * margin;
            // The rectangle sits at the group origin. The whole group is moved later through
            // PortLeft.
            var rectSvg = new SvgRectangle
            {
                X = 0,
                Y = 0,
                Width = rectSvgWidth,
                Height = rectSvgHeight,
                StrokeWidth = 0.2f,
                Fill = new SvgColourServer(Color.White),
                Stroke = new SvgColourServer(Color.Black),
                ID = "BorderRectangle"
            };

            var legendHeaderSize = 2.1f;
            // A negative Y puts the header just above the top edge of the frame.
            var txtHeaderSvg = SvgManipulator.GetSvgTextAtPosition(
                new Vector(0.5, -1), legendHeader, legendHeaderSize, SvgTextAnchor.Start);

            var svgGroup = new SvgGroup
            {
                ID = "Frame"
            };
            svgGroup.Children.Add(rectSvg);
            svgGroup.Children.Add(txtHeaderSvg);
            Frame = SvgPlanElementFactory.Instance.CreateCustomElement(svgGroup, 0.2f, 0, 0);
            Frame.PortLeft = portSvgLegendEntries;
        }

        /// <summary>
        /// Создает поэтапно полоски(эелементы легенды) для горизонтального легенды.
        /// </summary>
        /// <param name="remainingElements">Список еще не обработанных Полосок(легенд).</param>
        /// <param name="portLegend">Точка, в которую должен вмещаться легенда к ближайшему следующему рисовательному элементу.</param>
        /// <param name="legendWidth">Максимальная вочможная ширина легенда.</param>
        /// <param name="maxHeights">Максимальные озможные высоты легенды.</param>
        private void PlanHorizontalLegend(
             List<ISvgLegendEntry> remainingElements,
             Vector portLegend,
             float legendWidth,
             List<float> maxHeights)
        {
            var currentIndex = 0;
            var stop = remainingElements.Count;
            var actPort = portLegend;
            var counter = 0;

            var widhts = new List<float>();
            var heightsAct = new List<List<float>>();
            for (int i = 0; i < maxHeights.Count; i++)
            {
                heightsAct.Add(new List<float>());
            }

            // Entries are filled column by column, one per row. The counter caps the number of
            // passes at 100.
            while (currentIndex < stop && counter < 100)
            {
                counter++;

                for (int i = 0; i < maxHeights.Count; i++)
                {
                    var item = remainingElements[currentIndex];
                    if (i == 0)
                    {
                        widhts.Add(item.Entry.Bounds.Width);
                    }
                    heightsAct[i].Add(item.Entry.Bounds.Height);

                    item.PortLeft = actPort;
                    // Row pitch is the margin plus that row's maximum height, so rows keep an even
                    // spacing across columns.
                    actPort.Y += margin + maxHeights[i];

                    currentIndex++;
                    if (currentIndex >= stop)
                    {
                        return;
                    }
                }

                // The next column starts at the top row and moves right by the last column width
                // plus two margins.
                actPort.Y = portLegend.Y;
                actPort.X += (widhts.Last() + margin * 2);

                if (actPort.X <= portLegend.X + legendWidth)
                {
                    continue;
                }

                // When the width overflows, the layout restarts from the first entry with one more
                // row. The new row heights come from the rows filled so far, plus one row for the
                // tallest entry not yet placed.
                var maxHeightsNew = new List<float>();

                foreach (var value in heightsAct)
                {
                    maxHeightsNew.Add(value.Max());
                }
                var lastElements = new List<float>();
                for (int i = currentIndex; i < stop; i++)
                {
                    lastElements.Add(remainingElements[i].Entry.Bounds.Height);
                }

                if (lastElements.Any())
                {
                    maxHeightsNew.Add(lastElements.Max());
                }

                // The restart reuses the original start point, so positions set so far are
                // overwritten.
                PlanHorizontalLegend(remainingElements, portLegend, legendWidth, maxHeightsNew);
                break;
            }
        }

        /// <summary>
        /// Размещает записи легенды по свободным линиям окон горизонтальной сетки.
        /// </summary>
        /// <param name="remainingElements">Список еще не обработанных записей легенды.</param>
        /// <param name="portLegend">Начальная точка легенды.</param>
        /// <param name="maxWidth">Максимальная длина рисовательного пространства.</param>
        private void PlanLegendInWindows(List<ISvgLegendEntry> remainingElements, Vector portLegend, float maxWidth)
        {
            var lineIndex = 0;
            var windowIndex = 0;
            var windowWidth = remainingElements.First().Entry.Bounds.Width;
            var port = new PortHorizontal(maxWidth, portLegend);

            foreach (var legendEntry in remainingElements)
            {
                var placed = false;
                var attempts = 0;
                while (!placed && attempts < 100)
                {
                    placed = TryPlaceLegendEntry(legendEntry, port, ref lineIndex, windowIndex, windowWidth);
                    attempts++;
                    lineIndex++;
                    if (lineIndex >= port.CountVerticalLines)
                    {
                        lineIndex = 0;
                        // The next window is shifted by the widest line of the window just used.
                        windowWidth = port.LegendEntryLines[windowIndex].Max(x => x.Width);
                        windowIndex++;
                    }
                }
            }
        }

        /// <summary>
        /// Пытается поместить запись легенды на свободные линии окна.
        /// </summary>
        /// <param name="legendEntry">Запись легенды.</param>
        /// <param name="port">Сетка линий.</param>
        /// <param name="lineIndex">Индекс текущей линии в окне.</param>
        /// <param name="windowIndex">Индекс окна.</param>
        /// <param name="windowWidth">Ширина предыдущего окна.</param>
        /// <returns>True, если запись размещена.</returns>
        private bool TryPlaceLegendEntry(ISvgLegendEntry legendEntry, Port port, ref int lineIndex, int windowIndex, float windowWidth)
        {
            var placed = false;
            // A window is created only when the index points past the last one. Windows are
            // therefore added one at a time.
            if (windowIndex > port.LegendEntryLines.Count - 1)
            {
                port.ShiftWindow(windowWidth);
            }

            var line = port.LegendEntryLines[windowIndex][lineIndex];
            if (!line.IsFree)
            {
                return false;
            }

            // Lines are counted by the line pitch, height plus offset. Example: entry 25 tall,
            // pitch 10 + 2 = 12 gives 25 / 12 = 2, plus 1, which is 3 lines.
            var neededLines = (int)(legendEntry.Entry.Bounds.Height / (line.Height + port.Y_offset_from_LegendEntryLine)) + 1;
            var remainingLines = port.CountVerticalLines - lineIndex;
            if (neededLines <= remainingLines)
            {
                for (int i = 0; i < neededLines; i++)
                {
                    if (i == 0)
                    {
                        legendEntry.PortLeft = line.Position;
                        placed = true;
                    }
                    port.LegendEntryLines[windowIndex][lineIndex + i].IsFree = false;
                }
            }
            else
            {
                // Too few lines are left in this window. Setting the index to the end makes the
                // caller move on to the next window.
                lineIndex = port.CountVerticalLines;
            }

            return placed;
        }

        /// <summary>
        /// Создает поэтапно полоски(эелементы легенды) для вертикальной легенды.
        /// </summary>
        /// <param name="remainingElements">Список еще не обработанных Полосок(легенд).</param>
        /// <param name="portLegend">Точка, в которую должен вмещаться легенда к ближайшему следующему рисовательному элементу.</param>
        /// <param name="maxIntervalOfYDistancesSvgLegendEntry">Максимальный интервал по У-Расстоянию записей в легенде.</param>
        private void PlanVerticalLegend(List<ISvgLegendEntry> remainingElements, Vector portLegend, float maxIntervalOfYDistancesSvgLegendEntry)
        {
            // Entries stack downward. When the running height passes the limit, a new column
            // starts at the top, moved right by the widest entry in the finished column plus two
            // margins.
            float currentHeight = 0;
            int columns = 0;
            var portAct = portLegend;

            List<List<float>> columnsWidths = new List<List<float>>();

            columnsWidths.Add(new List<float>());

            foreach (var legendEntry in remainingElements)
            {
                var potentialHeight = margin + legendEntry.Entry.Bounds.Height;
                currentHeight += potentialHeight;
                if (currentHeight > maxIntervalOfYDistancesSvgLegendEntry)
                {
                    // The new column's running height starts with this entry, its first.
                    currentHeight = potentialHeight;
                    float maxWidth = columnsWidths[columns].Max();
                    var deltaHeight = maxWidth + margin * 2;

                    columns++;
                    columnsWidths.Add(new List<float>());

                    portLegend.Y = portAct.Y;
                    portLegend.X += deltaHeight;
                }

                legendEntry.PortLeft = portLegend;
                portLegend.Y += potentialHeight;

                columnsWidths[columns].Add(legendEntry.Entry.Bounds.Width);
            }
        }

        /// <summary>
        /// Возвращает SVG-группу легенды с рамкой и записями.
        /// </summary>
        public SvgGroup GetSvgGroup()
        {
            var legendGroup = new SvgGroup
            {
                ID = "LegendGroup"
            };
            legendGroup.Children.Add(Frame.SvgElement);

            var entriesGroup = new SvgGroup
            {
                ID = "LegendEntries"
            };
            foreach (var legendEntry in SvgLegendEntries)
            {
                entriesGroup.Children.Add(legendEntry.Entry.SvgElement);
            }

            legendGroup.Children.Add(entriesGroup);
            return legendGroup;
        }

        #endregion Public методы

        #region Private методы

        /// <summary>
        /// Базовый класс сетки линий для размещения записей легенды.
        /// </summary>
        private abstract class Port
        {
            #region Поля

            /// <summary>
            /// Y-отступ от линии записи в легенде.
            /// </summary>
            private readonly float yOffsetFromLegendEntryLine;

            /// <summary>
            /// Лист линий для записей в легенде по окнам.
            /// </summary>
            private readonly List<List<LegendEntryLine>> legendEntryLines;

            #endregion Поля

            #region Свойства

            /// <summary>
            /// Y-отступ от линии записи в легенде.
            /// </summary>
            public float Y_offset_from_LegendEntryLine
            {
                get { return yOffsetFromLegendEntryLine; }
            }

            /// <summary>
            /// Лист Листов линий для записей в легенде по окнам.
            /// </summary>
            public List<List<LegendEntryLine>> LegendEntryLines
            {
                get { return legendEntryLines; }
            }

            /// <summary>
            /// Колличество линий записей в первом окне.
            /// </summary>
            public int CountVerticalLines
            {
                // The line count of the first window is used for all windows.
                get { return LegendEntryLines.First()?.Count ?? 0; }
            }

            #endregion Свойства

            #region Конструктор

            /// <summary>
            /// Конструктор.
            /// </summary>
            protected Port()
            {
                this.yOffsetFromLegendEntryLine = 2;
                this.legendEntryLines = new List<List<LegendEntryLine>>();
            }

            #endregion Конструктор

            #region Абстракные методы

            /// <summary>
            /// Сдыигает окна и создает новые линий для записей в легенде в других положениях легенды.
            /// </summary>
            /// <param name="yWindowOffset">Yоффсет в новом окне линий записей в легенде.</param>
            public abstract void ShiftWindow(float yWindowOffset);

            #endregion Абстракные методы
        }

        /// <summary>
        /// Горизонтальная сетка линий для записей легенды.
        /// </summary>
        private class PortHorizontal : Port
        {
            #region Поля

            /// <summary>
            /// Максимальная длина рисовательного пространства.
            /// </summary>
            private readonly float maxWidth;

            /// <summary>
            /// Начальная точка нового окна записей в легенде.
            /// </summary>
            private Vector portTrainNewWindowYPartOfLegend;

            #endregion Поля

            #region Конструктор

            /// <summary>
            /// Конструктор.
            /// </summary>
            /// <param name="maxWidth">Максимальная длина рисовательного пространства.</param>
            /// <param name="portTrainPort">Начальная точка первого окна.</param>
            public PortHorizontal(float maxWidth, Vector portTrainPort)
            {
                this.maxWidth = maxWidth;
                this.portTrainNewWindowYPartOfLegend = portTrainPort;
            }

            #endregion Конструктор

            #region Override методы

            /// <summary>
            /// Сдвиг окна.
            /// </summary>
            /// <param name="xOffsetLegendEntry">Поправка для окна.</param>
            public override void ShiftWindow(float xOffsetLegendEntry)
            {
                var newLegendEntryLines = new List<LegendEntryLine>();

                var xOffsetLegendEntryLine = this.Y_offset_from_LegendEntryLine;
                var portTrainNewWindow = this.portTrainNewWindowYPartOfLegend;
                // Each new window starts one offset to the right of its start point.
                portTrainNewWindow.X += this.Y_offset_from_LegendEntryLine;

                // Создаем линии окна
                while (xOffsetLegendEntryLine < maxWidth)
                {
                    // создаем отступ
                    portTrainNewWindow.Y += this.Y_offset_from_LegendEntryLine;
                    xOffsetLegendEntryLine += this.Y_offset_from_LegendEntryLine;

                    var legendEntryAct = new LegendEntryLine();
                    legendEntryAct.Position = portTrainNewWindow;

                    // сдвигаем дальше вниз
                    portTrainNewWindow.Y += legendEntryAct.Height;
                    xOffsetLegendEntryLine += legendEntryAct.Height;

                    // Добавляем линию в список
                    newLegendEntryLines.Add(legendEntryAct);
                }

                LegendEntryLines.Add(newLegendEntryLines);

                // Сдвигаем начальную точку вправо для следующего окна
                this.portTrainNewWindowYPartOfLegend.X += this.Y_offset_from_LegendEntryLine * 2 + xOffsetLegendEntry;
            }

            #endregion Override методы
        }

        /// <summary>
        /// Линия для записи в легенде.
        /// </summary>
        private class LegendEntryLine
        {
            #region Поля

            /// <summary>
            /// Ширина линии.
            /// </summary>
            private readonly float width;

            /// <summary>
            /// Высота линии.
            /// </summary>
            private readonly float height;

            /// <summary>
            /// Позиция линии.
            /// </summary>
            private Vector position;

            /// <summary>
            /// Показывает, свободна ли линия.
            /// </summary>
            private bool isFree;

            #endregion Поля

            #region Свойства

            /// <summary>
            /// Ширина линии.
            /// </summary>
            public float Width
            {
                get { return width; }
            }

            /// <summary>
            /// Высота линии.
            /// </summary>
            public float Height
            {
                get { return height; }
            }

            /// <summary>
            /// Позиция линии.
            /// </summary>
            public Vector Position
            {
                get { return position; }
                set { position = value; }
            }

            /// <summary>
            /// Показывает, свободна ли линия.
            /// </summary>
            public bool IsFree
            {
                get { return isFree; }
                set { isFree = value; }
            }

            #endregion Свойства

            #region Конструктор

            /// <summary>
            /// Конструктор.
            /// </summary>
            public LegendEntryLine()
            {
                // Every line has a fixed size of 30 by 10 and starts free.
                this.width = 30;
                this.height = 10;
                this.isFree = true;
            }

            #endregion Конструктор
        }

        #endregion Private методы
    }
}
