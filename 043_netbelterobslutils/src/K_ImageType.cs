namespace net.beltero.bsl.utils
{
    public enum K_ImageType
    {
        UNDEFINED,
        JPG,
        PNG,
    }
}
