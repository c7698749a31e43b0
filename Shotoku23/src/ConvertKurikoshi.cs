namespace Hand.Fendevio.Shotoku23
{
    public partial class ConvertKurikoshi
    {
    }
}
