/// <summary>
/// The writable side of a tag: its modified flag, its bytes and its value.
/// </summary>
public interface Interface0
{
    bool imethod_0();
    void imethod_1(bool modified);
    byte[] imethod_2();
    void imethod_3(byte[] bytes);
    void imethod_5(object value);
}
