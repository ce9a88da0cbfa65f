/*
 * Wraps a System.IO.Packaging PackageProperties object and passes four string properties straight
 * through to it, so every read and write acts on the package's own core properties.
 */
using System.IO.Packaging;

namespace BravoMex.PV.GUI.Compositors.ProjectReport.Docx
{
	public class DocxPackageProperties
	{
		/// <summary>
		/// The wrapper keeps no values of its own; each getter and setter goes to this instance.
		/// </summary>
		private readonly PackageProperties packageProperties;

		public DocxPackageProperties(PackageProperties packageProperties)
		{
			this.packageProperties = packageProperties;
		}

		public string Title
		{
			get { return packageProperties.Title; }
			set { packageProperties.Title = value; }
		}

		public string Creator
		{
			get { return packageProperties.Creator; }
			set { packageProperties.Creator = value; }
		}

		public string LastModifiedBy
		{
			get { return packageProperties.LastModifiedBy; }
			set { packageProperties.LastModifiedBy = value; }
		}

		public string Keywords
		{
			get { return packageProperties.Keywords; }
			set { packageProperties.Keywords = value; }
		}
	}
}
