// Stand-in for NGUI's UISlider: a progress bar the finger drags (see UIProgressBar).
public class UISlider : UIProgressBar
{
}
