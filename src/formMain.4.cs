using System.Windows.Forms;

namespace Protest {
	public partial class formMain : Form {
	}
}
