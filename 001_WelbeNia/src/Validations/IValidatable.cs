/*
 * Something that checks itself and reports whether it passed.
 */
namespace WelbeNia.Validations
{
    public interface IValidatable
    {
        bool Validate();
    }
}
