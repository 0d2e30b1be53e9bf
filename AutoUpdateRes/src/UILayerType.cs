/// <summary>
/// LATER_UP: the form is put above the others (takes the next panel depth);
/// LATER_DOWN: the form is shown again at the depth it already has.
/// </summary>
public enum UILayerType
{
    LATER_UP,
    LATER_DOWN,
}
