// Stand-in for the NGUI UI toolkit's UILabel, written from this repo's callers: a text label the
// scripts write to and the host reads.
public class UILabel : UIRect
{
	public string text { get; set; } = "";
}
