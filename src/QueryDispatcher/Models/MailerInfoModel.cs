namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Models
{
    /// <summary>Mailer information that TransformJsonResultDataQueryProcessor reads from JSON (type 4); no member is read here.</summary>
    public class MailerInfoModel
    {
    }
}
