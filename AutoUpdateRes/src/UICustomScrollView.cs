/// <summary>
/// The scroll view the dynamic lists (NGUIDynamicScrollBase) sit in; the lists read its vertical
/// scroll bar to know how far the player has scrolled.
/// </summary>
public class UICustomScrollView : UIScrollView
{
}
