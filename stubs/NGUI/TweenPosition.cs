// Stand-in for NGUI's TweenPosition: a position tween switched on and off (see UITweener).
public class TweenPosition : UITweener
{
}
