/*
 * Document kinds; Facebook, Twitter, Google and Vk reuse the ContactTypes numbers 3, 4, 5 and 7,
 * and the rest run from 10 to 14.
 */
namespace CyraTor.Infrastructure
{
    public enum DocumentTypes
    {
        Facebook = (int)ContactTypes.Facebook,
        Twitter = (int)ContactTypes.Twitter,
        Google = (int)ContactTypes.Google,
        Vk = (int)ContactTypes.Vk,
        Faq = 10,
        Support = 11,
        Terms = 12,
        Policy = 13,
        OpenSource = 14
    }
}
