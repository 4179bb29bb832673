namespace myAccomodation.Properties
{
    internal class Resources
    {
    }
}
