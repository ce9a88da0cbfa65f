/*
 * Renders a plan model into an SVG document. Draw calls turn each plan element into an SVG circle,
 * polyline or text and add it to the collection for its layer; SaveFile then builds a fresh
 * document from those layers and writes it to disk. Model coordinates are multiplied by 100 with Y
 * negated, and Prepare later shifts the drawing to the origin and scales it to PxWidth pixels,
 * which sets PxHeight. SetLayers must run before any draw call, because each element is looked up
 * by its layer name and an unknown layer throws. Stroke and fill colours go through two cached
 * brush builders, with an optional black-and-white mode for printing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using SharpDX;
using Color = System.Drawing.Color;
using RectangleF = System.Drawing.RectangleF;

using Svg;
using Svg.Transforms;

using BravoMex.PV.Models;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	/// <summary>
	/// Класс рендера для рисунка чертежа в формате SVG.
	/// </summary>
	public class SvgPlan : IPlanPainter, IPlanProjection
	{
		/// <summary>
		/// Layers keyed by Id; the dictionary's enumeration order sets the order of the layer
		/// groups in the output.
		/// </summary>
		private readonly Dictionary<string, SvgPlanLayer> _layers;
		/// <summary>
		/// Stroke brushes cached by their seven-character colour key, so elements of the same
		/// colour share one SvgColourServer.
		/// </summary>
		private readonly Dictionary<string, SvgColourServer> _svgPaintServers;
		/// <summary>
		/// Fill brushes, cached separately from strokes because Brush1 applies different
		/// black-and-white rules.
		/// </summary>
		private readonly Dictionary<string, SvgPaintServer> _svgPaintServersArg;
		/// <summary>
		/// Pixels per drawing unit, set by Prepare.
		/// </summary>
		private double _scale;

		/// <summary>
		/// Отрисовочный контекст.
		/// </summary>
		private SvgDocument _doc;

		/// <summary>
		/// Имеет ли изображение черный и белый вид. Используется при печати.
		/// </summary>
		public bool IsBlackAndWhite { get; set; }

		public int PxWidth { get; set; }

		public int PxHeight { get; set; }

		public string Version;

		/// <summary>
		/// Конструктор.
		/// </summary>
		public SvgPlan(int pxWidth)
		{
			_scale = 1;
			Version = "";
			
			IsWithLabels = true;
			IsBlackAndWhite = false;
			 
			_layers = new Dictionary<string, SvgPlanLayer>();
			_svgPaintServers = new Dictionary<string, SvgColourServer>();
			_svgPaintServersArg = new Dictionary<string, SvgPaintServer>();
			PxWidth = pxWidth;
			// Initial height, used until Prepare recomputes it from the drawing's aspect ratio.
			PxHeight = 100;
		}

		/// <summary>
		/// Выделить кисть.
		/// </summary>
		/// <param name="html"></param>
		/// <returns></returns>
		private SvgPaintServer Brush(string html)
		{
			// Stroke brush: null or either of two fixed values gives no paint. In black-and-white
			// mode every other colour is replaced by one fixed colour before normalization.
			if (html == null)
				return SvgPaintServer.None;
			else
				if (html.ToLower().Equals(ProtectedStrings.Get(1988640357 << 6 ^ -1576032644)))
				return SvgPaintServer.None;
			if (html == ProtectedStrings.Get(467846665 ^ 467859777)) return SvgPaintServer.None;

			if (IsBlackAndWhite)
				html = ProtectedStrings.Get(-459730695 ^ -459722845);

			// When the key lacks a fixed prefix, another fixed string is put in front. Only the
			// first seven characters are kept, so anything after them is dropped, and a shorter
			// string makes Substring throw.
			if (!html.StartsWith(ProtectedStrings.Get(644564783 >> 1 ^ 322274431))) html = ProtectedStrings.Get(2133518707 ^ 2133511835) + html;
			
			html = html.Substring(0, 7);

			if (_svgPaintServers.ContainsKey(html))
			{
				return _svgPaintServers[html];
			}
			else
			{
				// ColorTranslator.FromHtml parses the key, and the brush is cached for later
				// calls.
				Color color = ColorTranslator.FromHtml(html);
				_svgPaintServers[html] = new SvgColourServer(color);
				return _svgPaintServers[html];
			}
		}

		private SvgPaintServer Brush(Color? color)
		{
			if (color == null) return SvgPaintServer.None;
			Color c = color.Value;
			// Builds a key from a fixed prefix and the R, G and B components, each formatted with
			// a fixed format string; alpha is left out. One particular result means no paint.
			string  html = ProtectedStrings.Get(1785975231 ^ 1785984599) + c.R.ToString(ProtectedStrings.Get(-313783822 ^ -313772386)) + c.G.ToString(ProtectedStrings.Get(~-1208845889 ^ 1208858924)) + c.B.ToString(ProtectedStrings.Get(unchecked(1135610620 + -1493933486) ^ -358329822));
			if (html == ProtectedStrings.Get(1988640357 << 6 ^ -1576032760)) return SvgPaintServer.None;
			return Brush(html);
		}

		/// <summary>
		/// Fill brush: unlike Brush, it substitutes the black-and-white colour after normalization
		/// and leaves one fixed colour alone, so that colour keeps its fill in print mode.
		/// </summary>
		private SvgPaintServer Brush1(string html)
		{
			if (html == null)
				return SvgPaintServer.None;
			else
				if (html.ToLower().Equals(ProtectedStrings.Get(492333025 ^ 492329181)))
				return SvgPaintServer.None;
			if (html == ProtectedStrings.Get(-1844186021 ^ -1844196589)) return SvgPaintServer.None;

			if (!html.StartsWith(ProtectedStrings.Get(-961875654 ^ -1132378257 ^ 2049675709))) html = ProtectedStrings.Get(unchecked(697116678 + 207279231) ^ 904387437) + html;

			html = html.Substring(0, 7);

			if (IsBlackAndWhite && html != ProtectedStrings.Get(-443150311 ^ -443142333)) {
				html = ProtectedStrings.Get(1309599593 ^ 1309595677) ;
			}

			if (_svgPaintServersArg.ContainsKey(html)) return _svgPaintServersArg[html];
			else
			{
				Color color = ColorTranslator.FromHtml(html);
				_svgPaintServersArg[html] = new SvgColourServer(color);
				return _svgPaintServersArg[html];
			}
		}

		private SvgPaintServer Brush1(Color? color)
		{
			if (color == null) return SvgPaintServer.None;
			Color c = color.Value;
			// Same key construction as the stroke overload, but the result goes through the fill
			// rules and the fill cache.
			string html = ProtectedStrings.Get(1591569815 ^ 1591560831) + c.R.ToString(ProtectedStrings.Get(-1934973805 ^ -1934976001)) + c.G.ToString(ProtectedStrings.Get(-313783822 ^ -313772386)) + c.B.ToString(ProtectedStrings.Get(-421036498 ^ -421052094));
			if (html == ProtectedStrings.Get(-1354470308 ^ -706071301 ^ 2058250223)) return SvgPaintServer.None;
			return Brush1(html);
		}

		/// <summary>
		/// Подготовить документ SVG к сохранению.
		/// </summary>
		private void Prepare()
		{
			// A new document is built on each call from the layers' current element lists.
			_doc = new SvgDocument();
			var mainGroup = new SvgGroup();
			var scaleGroup = new SvgGroup();
			foreach (var l in _layers.Values)
			{
				scaleGroup.Children.Add(l.GetSvgElement());
			}
			mainGroup.Children.Add(scaleGroup);
			_doc.Children.Add(mainGroup);
			// Bounds are read before any transform is added, so they are in the raw ×100 units
			// with Y negated.
			RectangleF bounds = _doc.Bounds;
			// The inner group is translated so the top-left corner sits at the origin. The scale
			// is on the outer group, so the translation is applied in unscaled units.
			float x = -1 * bounds.X;
			float y = -1 * bounds.Y;
			(scaleGroup.Transforms ??= new SvgTransformCollection()).Add(new SvgTranslate(x, y));

			// Example: PxWidth 800 and bounds of 400 × 250 give a scale of 2 and a PxHeight of
			// 500.
			_scale = PxWidth / bounds.Width;
			PxHeight = (int)Math.Ceiling(bounds.Height * _scale);
		(mainGroup.Transforms ??= new SvgTransformCollection()).Add(new SvgScale((float)_scale));
			_doc.Width = new SvgUnit(SvgUnitType.Pixel, PxWidth);
			_doc.Height = new SvgUnit(SvgUnitType.Pixel, PxHeight);
		}

		#region IPlanPainter

		// Имена слоев.
		public void SetLayers(IEnumerable<PlanLayer> layers)
		{
			List<SvgPlanLayer> svgpl = new List<SvgPlanLayer>();
			foreach (PlanLayer pl in layers)
			{
				// The layer name serves as both id and name, so GetSvgPlanLayer can find the layer
				// from an element's Layer.Name.
				svgpl.Add(new SvgPlanLayer(pl.Name, pl.Name));
			}
			SetLayers(svgpl);
		}

		public void SetLayers(IEnumerable<SvgPlanLayer> layers)
		{
			// Clearing drops every layer along with the elements it has collected. Add throws if
			// two layers share an Id.
			_layers.Clear();
			foreach (SvgPlanLayer l in layers)
			{
				_layers.Add(l.Id, l);
			}
		}

		private SvgPlanLayer GetSvgPlanLayer(string layerName)
		{
			if (_layers.ContainsKey(layerName))
			{
				return _layers[layerName];
			}
			else
				throw new InvalidOperationException("не найден слой с именем=" + layerName + ProtectedStrings.Get(-1354470308 ^ -706071301 ^ 2058249993));
		}

		/// <summary>
		/// Вывод блока.
		/// </summary>
		public void DrawBlock(PlanBlock block)
		{
			//проверка - если в блоке нет примитивов, то и выводить нечего
			if (block.PlanElements == null || block.PlanElements.Count == 0) return;

			Vector2 offset = block.OrtsVector;//смещение внутренностей всего блока целиком

			foreach (PlanElement en in block.PlanElements)
			{
				if (en is PlanCircle)
				{
					// окружность.
					var circle = (PlanCircle)en;
					// The circle is copied rather than moved, so the block's own children keep
					// their positions. The copy sits at child offset plus block offset: a block at
					// (10, 5) with a circle at (1, 1) draws the circle at (11, 6).
					var c = new PlanCircle(circle.OrtsVector + offset, circle.Dimension);
					c.Layer = circle.Layer;
					c.LineColor = circle.LineColor;
					c.FillColor = circle.FillColor;
					var c1 = c;
					DrawElement(c1);
					continue;
				}
				if (en is PlanPolygon)
				{
					// полигон.
					var polygon = (PlanPolygon)en;
					var p = new PlanPolygon(polygon.OrtsVector + offset, polygon.Polygon);
					p.Layer = polygon.Layer;
					p.LineColor = polygon.LineColor;
					p.FillColor = polygon.FillColor;
					p.PlanLineType = polygon.PlanLineType;
					var p1 = p;
					DrawElement(p1);
					continue;
				}
				if (en is PlanText)
				{
					// текст.
					var text = (PlanText)en;
					var t = new PlanText(text.OrtsVector + offset, text.Dimension);
					t.Layer = text.Layer;
					t.Text = text.Text;
					t.TextAlign = text.TextAlign;
					t.TextFont = text.TextFont;
					t.PlanFontType = text.PlanFontType;
					t.LineColor = text.LineColor;
					t.FillColor = text.FillColor;
					var t1 = t;
					DrawElement(t1);
					continue;
				}
				// A child of any type other than circle, polygon or text aborts the rest of the
				// block with an exception.
				throw new InvalidOperationException(String.Format(ProtectedStrings.Get(~184074755 ^ -184090038), en));
			}
		}

		/// <summary>
		/// Вывести элемент.
		/// </summary>
		public void DrawItems(IEnumerable<PlanElement> elements)
		{
			foreach (PlanElement en in elements)
			{
			DrawElement(en);
			}
		}

		/// <summary>
		/// Вывести элемент.
		/// </summary>
		public void DrawElement(PlanElement element)
		{
			// With labels turned off, elements on two fixed layers are skipped entirely.
			if (!IsWithLabels)
			{
				if (element.Layer.Name == ProtectedStrings.Get(331260196 << 3 ^ -1644874026)) return;
				if (element.Layer.Name == ProtectedStrings.Get(-694239456 ^ -694223058)) return;
			}

			var originalLineColor = element.LineColor;
			if (IsBlackAndWhite)
			{
				// This changes the caller's element itself while it is drawn; the original colour
				// is put back afterwards.
				element.LineColor = Color.Black;
			}

			// The finally block restores the line colour even when drawing throws, for example on
			// an unknown layer.
			try
			{
			if (element is PlanBlock)
			{
				DrawBlock((PlanBlock)element);
			}
			else if (element is PlanPolygon)
			{
				// полигон.
				var polygon = (PlanPolygon)element;
				DrawPolygon(polygon);
			}

			else if (element is PlanCircle)
			{
				var circle = (PlanCircle)element;
						DrawCircle(circle);
			}

			else if (element is PlanText)
			{
				var text = (PlanText)element;
						DrawText(text);
					}
					else
					{
						// Element types that are not recognized are printed to the console and not
						// drawn.
						Console.WriteLine(element);
			}
			}
			finally
			{
				element.LineColor = originalLineColor;
			}

			}

		/// <summary>
		/// Вывести окружность.
		/// </summary>
		public void DrawCircle(PlanCircle planCircle)
		{
			// Example: centre (2.5, 1) with radius 0.5 becomes cx 250, cy -100 and r 50. Negating
			// Y makes model Y point up in the SVG.
			float radius = planCircle.Radius * 100;
			Vector2 center = planCircle.Center;
			center *= 100;

			var svgCircle = new SvgCircle();
			svgCircle.Stroke = Brush(planCircle.LineColor);
			svgCircle.StrokeWidth = new SvgUnit(SvgUnitType.Pixel, 1);
			svgCircle.Fill = Brush1(planCircle.FillColor);
			svgCircle.CenterX = new SvgUnit(center.X);
			svgCircle.CenterY = new SvgUnit(center.Y * -1);
			svgCircle.Radius = new SvgUnit(radius);

			GetSvgPlanLayer(planCircle.Layer.Name).Add(svgCircle); ;
		}

		//выводит на графический примитив : угла, линии.
		public void DrawPolygon(PlanPolygon polygon)
		{
			if (polygon.Polygon == null || polygon.Polygon.Count == 0) return;
			float PDimens = 1;
			// Stroke width is 1 by default and 3 for one fixed Bezeichnung or layer. Dashed lines
			// get 0.5, and that check comes last, so it overrides the thick case. Line type only
			// changes the width here; no dash pattern is set.
			if ((polygon.Bezeichnung != null && polygon.Bezeichnung == ProtectedStrings.Get(-1739570158 ^ -1739586390)) || polygon.Layer.Name == ProtectedStrings.Get(-1799292760 << 2 ^ 1392747032)) {
				PDimens = 3;
			}
			if (polygon.PlanLineType == PlanLineTypes.DashedLine) {
				PDimens = 0.5f;
			}

			// The shape is an open SVG polyline, so its outline is closed only if the last point
			// repeats the first.
			var svgPolyline = new SvgPolyline();
			svgPolyline.Stroke = Brush(polygon.LineColor);
			svgPolyline.StrokeWidth = new SvgUnit(SvgUnitType.Pixel, PDimens);
			svgPolyline.Fill = Brush1(polygon.FillColor);

			// On three fixed layers the fill is forced to one fixed colour, whatever FillColor
			// holds.
			if (polygon.Layer.Name == ProtectedStrings.Get(792608181 ^ 792624509) || polygon.Layer.Name == ProtectedStrings.Get(143214992 ^ 143198542) || polygon.Layer.Name == ProtectedStrings.Get(-966438718 ^ -966455174)) {
				svgPolyline.Fill = Brush1(ProtectedStrings.Get(-667784507 >> 1 ^ -333903318));
			}
			svgPolyline.Points = new SvgPointCollection();
			foreach (Vector2 pt in polygon.Polygon)
			{
				// Example: OrtsVector (1, 2) and point (0.5, -1) give the SVG point (150, -100).
				float x = polygon.OrtsVector.X + pt.X;
				float y = polygon.OrtsVector.Y + pt.Y;
				svgPolyline.Points.Add(new SvgUnit(x * 100));
				svgPolyline.Points.Add(new SvgUnit(y * -1 * 100));
			}
			GetSvgPlanLayer(polygon.Layer.Name).Add(svgPolyline);
			return;
		}

public void DrawText(PlanText text)
		{
			float x = text.OrtsVector.X * 100;
			float y = text.OrtsVector.Y * 100;

            // The net result is a pixel size of TextFont.Size × 2, so size 10 becomes 20.
            float fontSize = text.TextFont.Size / 100 * 2;//высота букв чуть меньше размера шрифта.
	fontSize *= 100;
			// Y is raised by a fifth of the font size before it is negated, which lifts the text;
			// at size 20 it moves by 4 units.
			y += fontSize * 0.2f;//исправить проблему с отображением текста

			var svgText = new SvgText();
			svgText.Fill = Brush1(text.LineColor);
           // Text is filled with its line colour, falling back to black when that gives no paint
           // or when black-and-white mode is on.
           if (svgText.Fill == SvgPaintServer.None || IsBlackAndWhite) svgText.Fill = Brush1(Color.Black);

           svgText.X = new SvgUnitCollection();
			svgText.X.Add(new SvgUnit(SvgUnitType.Pixel, x));
			svgText.Y = new SvgUnitCollection();
			svgText.Y.Add(new SvgUnit(SvgUnitType.Pixel, y * -1));
			svgText.FontFamily = text.TextFont.Name;
			svgText.FontSize = new SvgUnit(SvgUnitType.Pixel, fontSize);
			svgText.Text = text.Text;

			GetSvgPlanLayer(text.Layer.Name).Add(svgText);
		}

		/// <summary>
		/// Сохранить картинку в файл.
		/// </summary>
		public bool SaveFile(string fileName)
		{
			// Prepare runs outside the try block, so its exceptions propagate; only failures in
			// the file operations turn into false.
			Prepare();
			try
			{
				if (File.Exists(fileName))
				{
					File.Delete(fileName);
				}
				File.WriteAllText(fileName, _doc.GetXML());
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Вывести проекцию.
		/// </summary>
		public void Project(PlanModel planModel)
{
			// Отрисовка слоев.
			SetLayers(planModel.Layers);

			// Первоначальная отрисовка.
			foreach (var item in planModel.Elements)
			{
				// Pass one draws every element except those on one fixed layer. On that layer,
				// only polygons whose line colour is neither red nor black are drawn in this pass.
				if (item.Layer.Name.Equals(ProtectedStrings.Get(unchecked(87057580 - -1708060617) ^ 1795101901)))
				{
					if (item is PlanPolygon)
					{
						var dw = item as PlanPolygon;
						if (dw.LineColor == Color.Red) continue;
						if (dw.LineColor == Color.Black) continue;
					}
					else continue;
				}
				DrawElement(item);
			}

			foreach (var item in planModel.Elements)
			{
				// Pass two draws only blocks on a fixed layer whose name matches one of two fixed
				// block names.
				if (!item.Layer.Name.Equals(ProtectedStrings.Get(-1637951783 ^ -703716968 ^ 1213249529))) continue;
				if (item is PlanBlock)
				{
					var sq = item as PlanBlock;
					if (!sq.BlockName.Equals(ProtectedStrings.Get(347193537 ^ 347177371)) && !sq.BlockName.Equals(ProtectedStrings.Get(unchecked(-1537969054 + -1565005709) ^ 1191976379))) continue;
					DrawElement(item);
				}

			}
			foreach (var item in planModel.Elements)
			{
				// Pass three draws elements on a fixed layer. Each element is appended to its
				// layer's list in call order, so later passes appear above earlier ones within the
				// same layer.
				if (!item.Layer.Name.Equals(ProtectedStrings.Get(-1245725318 ^ -1245708862))) continue;
				if (item is PlanPolygon)
				{
					var qw = item as PlanPolygon;
					if (qw.LineColor == Color.Red || qw.LineColor == Color.Black) DrawElement(item);
				}
				DrawElement(item);
			}
		}

		/// <summary>
		/// Отображать ли подписи на рисунке.
		/// </summary>
		public bool IsWithLabels { get; set; }

		#endregion
	}
}
