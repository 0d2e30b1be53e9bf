// Stand-in for NGUI's UIScrollBar: the slider beside a scroll view (see UIProgressBar).
public class UIScrollBar : UISlider
{
}
