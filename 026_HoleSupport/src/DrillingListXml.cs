/// 
///		HoleSupport->DrillingListXml.cs
///		Contains drilling list class - special class which describing list of pockets and rects on one side
/// 
using System;
namespace HoleSupport {
	/// <summary>
	/// Описание: <br/>
	/// Класс предоставляющий списки отверстий на разных сторонах детали
	/// </summary>
	public class DrillingListXml {
		/// <summary>
		/// Each side keeps an array of groups plus the total count of holes over all its groups.
		/// </summary>
		public DrillingListEqualsXml[] faceDrilling;
		public int faceTotalHoles = 0;
		public DrillingListEqualsXml[] backDrilling;
		public int backTotalHoles = 0;
		public DrillingListEqualsXml[] edgeDrilling;
		public int edgeTotalHoles = 0;
		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="face">отверстия на лицевой</param>
		/// <param name="back">отверстия на обратной</param>
		/// <param name="edge">отверстия на торцевых</param>
		public DrillingListXml(DrillingListEqualsXml[] face,
				DrillingListEqualsXml[] back,
				DrillingListEqualsXml[] edge) {
			faceDrilling = face;
			backDrilling = back;
			edgeDrilling = edge;
			faceTotalHoles = 0;
			// A null side counts as zero holes; a null group inside the array would throw.
			if (faceDrilling != null) {
				for (int i = 0; i < faceDrilling.Length; i++) {
					faceTotalHoles += faceDrilling[i].holes.Length;
				}
			}
			backTotalHoles = 0;
			if (backDrilling != null) {
				for (int i = 0; i < backDrilling.Length; i++) {
					backTotalHoles += backDrilling[i].holes.Length;
				}
			}
			edgeTotalHoles = 0;
			if (edgeDrilling != null) {
				for (int i = 0; i < edgeDrilling.Length; i++) {
					edgeTotalHoles += edgeDrilling[i].holes.Length;
				}
			}
		} // DrillingListXml - ctor

		/// <summary>
		/// Сравнение массивов DrillingListEqualsXml по равенству
		/// </summary>
		/// <param name="f">первый массив</param>
		/// <param name="s">второй массив</param>
		/// <returns>Равны ли массивы</returns>
		private bool compareDrillingListEqualsXmlObj(DrillingListEqualsXml[] f, DrillingListEqualsXml[] s) {
			if (f == null && s == null) {
				return true;
			}
			// Group arrays are compared in order, so the same groups in another order are not
			// equal.
			if (f != null && s != null) {
				if (f.Length != s.Length) {
					return false;
				}
				for (int i = 0; i < f.Length; i++) {
					if (!f[i].Equals(s[i])) {
						return false;
					}
				}
				return true;
			}
			// A null array is only equal to another null array.
			return false;
		}
		/// <summary>
		/// Сравнение объектов по equals
		/// </summary>
		/// <param name="obj">объект для сравнения</param>
		/// <returns>результат сравнения</returns>
		public override bool Equals(object obj) {
			DrillingListXml dl = obj as DrillingListXml;
			if (dl == null) {
				return false;
			}
			// Total hole counts are not compared; they follow from the arrays.
			if (!this.compareDrillingListEqualsXmlObj(faceDrilling, dl.faceDrilling)) {
				return false;
			}
			if (!this.compareDrillingListEqualsXmlObj(backDrilling, dl.backDrilling)) {
				return false;
			}
			if (!this.compareDrillingListEqualsXmlObj(edgeDrilling, dl.edgeDrilling)) {
				return false;
			}
			return true;
		}
		/// <summary>
		/// Hash is by reference while Equals compares content.
		/// </summary>
		public override int GetHashCode() {
			return base.GetHashCode();
		}
	}
}
