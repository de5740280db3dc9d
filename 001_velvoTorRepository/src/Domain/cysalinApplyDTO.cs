/*
 * Adds no properties of its own, so it carries exactly cysalinApply's.
 */
namespace velvoTor.Domain.DTOs
{
    public class cysalinApplyDTO : cysalinApply
    {
    }
}
