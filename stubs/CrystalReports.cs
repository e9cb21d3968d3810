// Plain stand-in for Crystal Reports, a report engine that can't be had here: ReportDocument
// keeps the report file's name, its data and its parameters, and CrystalReportViewer lists them
// with the rows of the data source's table in a read-only grid. Nothing is rendered.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace CrystalDecisions.Shared
{
}

namespace CrystalDecisions.CrystalReports.Engine
{
	public class ReportDocument
	{
		public string FileName;
		public DataSet DataSource;
		public readonly Dictionary<string, object> Parameters = new Dictionary<string, object>();

		public void Load(string filename)
		{
			File.ReadAllBytes(filename);
			FileName = filename;
		}

		public void SetDataSource(DataSet dataSet)
		{
			DataSource = dataSet;
		}

		public void SetParameterValue(string name, object val)
		{
			Parameters[name] = val;
		}
	}
}

namespace CrystalDecisions.Windows.Forms
{
	using CrystalDecisions.CrystalReports.Engine;

	public class CrystalReportViewer : Control
	{
		private object reportSource;
		private readonly Label Header = new Label { Dock = DockStyle.Top, AutoSize = true };
		private readonly DataGridView Grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

		public int ActiveViewIndex { get; set; }
		public bool DisplayGroupTree { get; set; }
		public bool ShowCloseButton { get; set; }
		public bool ShowGroupTreeButton { get; set; }

		public CrystalReportViewer()
		{
			Controls.Add(Grid);
			Controls.Add(Header);
		}

		public object ReportSource
		{
			get { return reportSource; }
			set
			{
				reportSource = value;
				ReportDocument report = value as ReportDocument;
				Header.Text = "";
				Grid.DataSource = null;
				if (report == null)
					return;
				Header.Text = report.FileName;
				foreach (KeyValuePair<string, object> p in report.Parameters)
					Header.Text += Environment.NewLine + p.Key + ": " + p.Value;
				if (report.DataSource != null && report.DataSource.Tables.Count > 0)
					Grid.DataSource = report.DataSource.Tables[0];
			}
		}
	}
}
