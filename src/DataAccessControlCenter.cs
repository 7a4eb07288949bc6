using System.Windows.Forms;
using Microsoft.VisualBasic;




namespace SolsaRen
{
}
