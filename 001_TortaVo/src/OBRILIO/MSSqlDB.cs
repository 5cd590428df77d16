/*
 * Asks for the name of a local SQL Server instance and checks that it answers by opening msdb on
 * it. It then tries to open the GPShouyin database, and if that fails it attaches GPShouyin.mdf
 * and its log file from the application folder through AddDataBase. On success it saves the
 * GPShouyin connection string as the ConnString app setting and closes the dialog. On failure it
 * shows a message and stays open so another name can be tried.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using TortaVo.Common.Function;
using System.Data.SqlClient;
namespace TortaVo.OBRILIO
{
    public class MSSqlDB : Form
    {
        private Button btnOK;
        private TextBox txtNM;
        private Label label3;
        /// <summary>
        /// Releases the designer's component container only on an explicit dispose, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(MSSqlDB));
            this.btnOK = new Button();
            this.txtNM = new TextBox();
            this.label3 = new Label();
            base.SuspendLayout();
            this.btnOK.Location = new Point(182, 77);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(93, 49);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "数据库连接";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.txtNM.Location = new Point(123, 22);
            this.txtNM.Name = "txtNM";
            this.txtNM.Size = new Size(152, 21);
            this.txtNM.TabIndex = 16;
            this.txtNM.Text = "SQLExpress";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(28, 25);
            this.label3.Name = "label3";
            this.label3.Size = new Size(89, 12);
            this.label3.TabIndex = 15;
            this.label3.Text = "数据库实列名：";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(292, 148);
            base.Controls.Add(this.txtNM);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.btnOK);
            base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "MSSqlDB";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "MSSQL数据库连接设定";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
        private IContainer components = null;
        public MSSqlDB()
        {
            this.InitializeComponent();
        }


        private void btnOK_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name stops here, before any connection is attempted.
            if (this.txtNM.Text.Trim() == "")
            {
                MessageBox.Show("请输入数据库实列名");
                return;
            }
            // The ".\name" data source points at a named instance on this machine; opening msdb
            // first only tests that the instance itself is reachable.
            string connectionString = "Data Source=.\\" + this.txtNM.Text.Trim() + ";Initial Catalog=msdb;Integrated Security=True;Connect Timeout=30";
            SqlConnection sqlConnection = new SqlConnection(connectionString);
            // Failures the inner block does not catch, first of all a failed msdb probe, land in
            // the outer catch, which reports SQL Server as not installed.
            try
            {
                sqlConnection.Open();
                sqlConnection.Close();
                sqlConnection.Dispose();
                connectionString = "Data Source=.\\" + this.txtNM.Text.Trim() + ";Initial Catalog=GPShouyin;Integrated Security=True;Connect Timeout=30";
                try
                {
                    // If this open fails, the database is treated as not yet attached, and control
                    // goes to the attach path in the catch.
                    sqlConnection = new SqlConnection(connectionString);
                    sqlConnection.Open();
                    sqlConnection.Close();
                    sqlConnection.Dispose();
                    // The setting is written only after GPShouyin has actually opened.
                    ConfigurationDispose.UpdateAppConfig("ConnString", "Data Source=.\\" + this.txtNM.Text.Trim() + ";Initial Catalog=GPShouyin;Integrated Security=True;Connect Timeout=30");
                    MessageBox.Show("数据库连接成功");
                    base.Close();
                }
                catch (Exception)
                {
                    // The attach runs over an msdb connection because GPShouyin cannot be opened
                    // yet; both files must sit next to the executable.
                    connectionString = "Data Source=.\\" + this.txtNM.Text.Trim() + ";Initial Catalog=msdb;Integrated Security=True;Connect Timeout=30";
                    string dataBaseName = "GPShouyin";
                    string dataBase_MDF = Application.StartupPath + "\\GPShouyin.mdf";
                    string dataBase_LDF = Application.StartupPath + "\\GPShouyin_log.ldf";
                    string text = this.AddDataBase(connectionString, dataBaseName, dataBase_MDF, dataBase_LDF);
                    // An empty string from AddDataBase means the attach worked; any other text is
                    // the error message.
                    if (text == "")
                    {
                        ConfigurationDispose.UpdateAppConfig("ConnString", "Data Source=.\\" + this.txtNM.Text.Trim() + ";Initial Catalog=GPShouyin;Integrated Security=True;Connect Timeout=30");
                        MessageBox.Show("数据库连接成功");
                        base.Close();
                    }
                    else
                    {
                        MessageBox.Show("数据库连接失败," + text);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("数据库连接失败,请先安装MSSQL数据库");
            }
        }

        /// <summary>
        /// Runs the sp_attach_db stored procedure with the database name, data file and log file.
        /// It returns an empty string on success, or the exception's message instead of throwing.
        /// </summary>
        public string AddDataBase(string ConnectionString, string DataBaseName, string DataBase_MDF, string DataBase_LDF)
        {
            try
            {
                SqlConnection sqlConnection = new SqlConnection(ConnectionString);
                sqlConnection.Open();
                SqlCommand sqlCommand = new SqlCommand();
                sqlCommand.Connection = sqlConnection;
                sqlCommand.CommandText = "sp_attach_db";
                sqlCommand.Parameters.Add(new SqlParameter("dbname", SqlDbType.NVarChar));
                sqlCommand.Parameters["dbname"].Value = DataBaseName;
                sqlCommand.Parameters.Add(new SqlParameter("filename1", SqlDbType.NVarChar));
                sqlCommand.Parameters["filename1"].Value = DataBase_MDF;
                sqlCommand.Parameters.Add(new SqlParameter("filename2", SqlDbType.NVarChar));
                sqlCommand.Parameters["filename2"].Value = DataBase_LDF;
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.ExecuteNonQuery();
                sqlConnection.Close();
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
