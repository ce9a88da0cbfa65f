using System;
using System.Windows.Forms;
using QuareTix.Common.Forms;
using BravoMex.PV.Models;
using BravoMex.PV.Main.ProjectManagement.Services;

namespace BravoMex.PV.Desktop.WinForms
{

	public partial class TeilWR : UserControl
	{
		private readonly IntPtr _childViewOwnerHandle;

		public EventHandler ClickEvent
		{
			set
			{
				Click += value;
				this.label1.Click += value;
				this.ptbxInfo.Click += value;
			}
		}

		public EventHandler DoubleClickEvent
		{
			set
			{
				DoubleClick += value;
				this.label1.DoubleClick += value;
				this.ptbxInfo.DoubleClick += value;
			}
		}

		private WrModel _WrModel;
		public WrModel WrModel
		{
			get
			{
				return _WrModel;
			}
			set
			{
				_WrModel = value;
			}
		}


		public TeilWR(IntPtr childViewOwnerHandle)
		{
			_childViewOwnerHandle = childViewOwnerHandle;
			InitializeComponent();

			GuiConfig.Instance.ConfigureControls(this);
		}

		public void Load()
		{
			string text = WrModel.Data.Inverter.Data.DbInverter.Name;

			this.ptbxInfo.MouseClick += (b, c) =>
			{
				var svc = new OpenDbEntryViewService();
				svc.OpenDbEntryViewReadOnly<ProductsPVInverter>(this.WrModel.Data.Inverter.Data.DbInverter, _childViewOwnerHandle);
			};

			this.label1.Text = text;
			this.toolTip1.SetToolTip(this.label1, text);
		}
	}
}
