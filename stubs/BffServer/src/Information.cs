// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The routes of InformationRestRepository: the information messages and the service agreement.
using System;
using System.Linq;
using WebService.Rest.Dto;

namespace BffServer
{
    internal sealed partial class BffServer
    {
        /// <summary>InformationRestRepository.GetInformationMessagesAsync: the messages, newest first.</summary>
        [Route("GET", Api + "information/messages")]
        private InformationResponseDto GetInformationMessages(BffRequest request)
        {
            return new InformationResponseDto
            {
                SupportSecret = _store.SupportSecret,
                Items = _store.InformationMessages
                    .OrderByDescending(m => m.RegisterDate)
                    .Select(m => new InformationResponseItem
                    {
                        RegisterDate = m.RegisterDate,
                        Subject = m.Subject,
                        Text = m.Text,
                        Link = m.Link,
                    })
                    .ToArray(),
            };
        }

        /// <summary>
        /// InformationRestRepository.SaveServiceAgreeAsync: stores the agreement date on the signed-in
        /// account (account load returns it from then on).
        /// </summary>
        [Route("POST", Api + "information/serviceAgree")]
        private SaveServiceAgreeActionRestOutDto SaveServiceAgree(BffRequest request)
        {
            request.Account.ServiceAgreementDoneDateTime = DateTime.Now;
            return new SaveServiceAgreeActionRestOutDto { IsSuccess = true };
        }
    }
}
