using System.Collections.Generic;
using SharpDX;

using Svg;

using BravoMex.PV.Models;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	/// <summary>
	/// Слой SVG .
	/// Элементы складываются в коллекции. Отображение добавляется в SVG объект когда создается сам SVG объект.
	/// </summary>
	public class SvgPlanLayer
	{
		public string Id;
		public string Name;
		/// <summary>
		/// Elements stay in this list until GetSvgElement is called; the layer group is built only
		/// at that time.
		/// </summary>
		protected List<SvgElement> Elements;

		public SvgPlanLayer(string id, string name)
		{
			Id = id;
			Name = name;
			Elements = new List<SvgElement>();
		}

		/// <summary>
		/// Добавить графический примитив в коллекцию.
		/// </summary>
		public void Add(SvgElement element)
		{
			Elements.Add(element);
		}

		/// <summary>
		/// Возвращает графическое отображение данного слоя.
		/// </summary>
		public SvgElement GetSvgElement()
		{
			SvgGroup group = new SvgGroup();
			// The group ID is made from a fixed prefix and the layer Id, so Ids should be valid
			// within an XML ID.
			group.ID = ProtectedStrings.Get(1001599122 ^ 1001615848) + Id;
			foreach (SvgElement element in Elements)
			{
				// The same element objects are added to each new group, so calling this again
				// reuses them.
				group.Children.Add(element);
			}
			return group;
		}
	}
}
