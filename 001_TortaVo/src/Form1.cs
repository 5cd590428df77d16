/*
 * Main window; its constructor only builds the designer's two-grid layout.
 */
using System.Windows.Forms;
using Newtonsoft.Json;
using GPCY_Library;
using System.Data.SqlClient;
namespace TortaVo
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }
    }
}
