/// <summary>
/// What a tag shows: its id, type, name and description.
/// </summary>
public interface Interface1
{
    int imethod_12();
    string imethod_15();
    string imethod_16();
    string imethod_20();
}
