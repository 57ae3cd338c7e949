/*
 * Declares read access to publisher, product name and version strings.
 */
namespace WeakPasswordTest.Branding
{
    public interface IProductDetails
    {
        string GetPublisher();
        string GetProductName();
        string GetProductVersion();
    }
}
