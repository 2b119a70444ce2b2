using System;
using System.Collections.Generic;

namespace DortaNix.Common.Dto.PlivoSip
{

    #region Responses from plivo


    /// <summary>
    /// Property names are lowercase snake_case to match the service's Json, so they must not be
    /// renamed.
    /// </summary>
    public class CallDetailLiveResponseDto
    {
        public CallDetailLiveResponseDto()
        {
            direction = string.Empty;
            from = string.Empty;
            call_status = string.Empty;
            api_id = string.Empty;
            to = string.Empty;
            caller_name = string.Empty;
            call_uuid = string.Empty;
            session_start = string.Empty;
        }

        public string direction { get; set; }
        public string from { get; set; }
        public string call_status { get; set; }
        public string api_id { get; set; }
        public string to { get; set; }
        public string caller_name { get; set; }
        public string call_uuid { get; set; }
        public string session_start { get; set; }
    }

    /// <summary>
    /// calls holds call identifiers as plain strings.
    /// </summary>
    public class CallListLiveResponseDto
    {
        public CallListLiveResponseDto()
        {
            calls = new List<string>();
            api_id = string.Empty;
        }
        public string api_id { get; set; }
        public List<string> calls { get; set; }
    }

    public class CallNumberResponseDto
    {
        public CallNumberResponseDto()
        {
             api_id = string.Empty;
            message = string.Empty;
            request_uuid = string.Empty;
        }

        public string api_id { get; set; }
        public string message { get; set; }
        public string request_uuid { get; set; }
    }


    /// <summary>
    /// call_uuids lists every call leg affected by the transfer.
    /// </summary>
    public class TransferNumberResponseDto
    {
        public TransferNumberResponseDto()
        {
            api_id = string.Empty;
            message = string.Empty;
            call_uuids = new List<string>();
        }
        public string api_id { get; set; }
        public string message { get; set; }
        public List<string> call_uuids { get; set; }
    }



    #endregion Responses from plivo

    #region DortaNix1 custom

    /// <summary>
    /// Credentials for one PBX account, marked Serializable.
    /// </summary>
    [Serializable]
    public class PbxPlivoAccountDto
    {
        public PbxPlivoAccountDto()
        {
            AuthId = string.Empty;
            Token = string.Empty;
            DialOutNumber = string.Empty;
            IdPbxAccount = 0;
        }

        public string AuthId { get; set; }
        public string Token { get; set; }

        public string DialOutNumber { get; set; }

        public long IdPbxAccount { get; set; }
    }

    [Serializable]
    public class PbxPlivoEndpointDto
    {
        public PbxPlivoEndpointDto()
        {
            List = new List<PbxPlivoEndpoint2Dto>();
        }
        public List<PbxPlivoEndpoint2Dto> List { get; set; }

    }

    [Serializable]
    public class PbxPlivoEndpoint2Dto
    {
        /// <summary>
        /// The id fields start at 0 and the strings start empty.
        /// </summary>
        public PbxPlivoEndpoint2Dto()
        {
            Alias = string.Empty;
            PbxUrlSip = string.Empty;
            IdPbxEndpoint = 0;
            EndpointId = string.Empty;
        }

        public string Alias { get; set; }
        public string PbxUrlSip { get; set; }

        public string EndpointId { get; set; }

        public long IdPbxEndpoint { get; set; }
    }

    /// <summary>
    /// Dial action webhook fields. The A-leg and B-leg UUIDs tie the events back to one call.
    /// </summary>
    public class PbxPlivoActionRequestDto
    {
        public PbxPlivoActionRequestDto()
        {
            DialRingStatus = string.Empty;
            DialHangupCause = string.Empty;
            DialStatus = string.Empty;
            DialALegUUID = string.Empty;
            DialBLegUUID = string.Empty;

        }

        public string DialRingStatus { get; set; }
        public string DialHangupCause { get; set; }
        public string DialStatus { get; set; }
        public string DialALegUUID { get; set; }
        public string DialBLegUUID { get; set; }

    }

    /// <summary>
    /// Fields sent when a dial leg ends. Durations and causes arrive as strings.
    /// </summary>
    public class PbxPlivoCallbackRequestDto
    {
        public PbxPlivoCallbackRequestDto()
        {
            DialAction = string.Empty;
            DialBLegStatus = string.Empty;
            DialALegUUID = string.Empty;
            DialBLegUUID = string.Empty;
            DialDigitsMatch = string.Empty;
            DialDigitsPressedBy = string.Empty;
            DialBLegDuration = string.Empty;
            DialBLegBillDuration = string.Empty;
            DialBLegFrom = string.Empty;
            DialBLegTo = string.Empty;
            DialBLegHangupCauseName = string.Empty;
            DialBLegHangupCauseCode = string.Empty;
            DialBLegHangupSource = string.Empty;
            CallUUID = string.Empty;
        }

        public string CallUUID { get; set; }
        public string DialAction { get; set; }
        public string DialBLegStatus { get; set; }
        public string DialALegUUID { get; set; }
        public string DialBLegUUID { get; set; }
        public string DialDigitsMatch { get; set; }
        public string DialDigitsPressedBy { get; set; }
        public string DialBLegDuration { get; set; }
        public string DialBLegBillDuration { get; set; }
        public string DialBLegFrom { get; set; }

        public string DialBLegTo { get; set; }

        public string DialBLegHangupCauseName { get; set; }

        public string DialBLegHangupCauseCode { get; set; }

        public string DialBLegHangupSource { get; set; }


    }

    /// <summary>
    /// meta carries the paging values limit, offset and total_count for the endpoint list.
    /// </summary>
    public class PbxPlivoEndpointListResponseDto
    {
        public PbxPlivoEndpointListResponseDto()
        {
            api_id = string.Empty;
            // Created up front so a response without meta still gives zero paging values rather
            // than null.
            meta = new PbxPlivoEndpointList2ResponseDto();
            objects = new List<PbxPlivoEndpointList3ResponseDto>();

        }
        public string api_id { get; set; }
        public PbxPlivoEndpointList2ResponseDto meta { get; set; }
        public List<PbxPlivoEndpointList3ResponseDto> objects { get; set; }

    }

    public class PbxPlivoEndpointList2ResponseDto
    {
        public PbxPlivoEndpointList2ResponseDto()
        {
            limit = 0;
            offset = 0;
            total_count = 0;
        }
        public int limit { get; set; }
        public int offset { get; set; }
        public int total_count { get; set; }
    }

    public class PbxPlivoEndpointList3ResponseDto
    {
        public PbxPlivoEndpointList3ResponseDto()
        {
            alias = string.Empty;
            application = string.Empty;
            endpoint_id = string.Empty;
            resource_uri = string.Empty;
            sip_contract = string.Empty;
            sip_expires = string.Empty;
            sip_registered = string.Empty;
            sip_uri = string.Empty;
            sip_user_agent = string.Empty;
            sub_account = string.Empty;
            username = string.Empty;
        }
        public string alias { get; set; }
        public string application { get; set; }
        public string endpoint_id { get; set; }
        public string resource_uri { get; set; }
        public string sip_contract { get; set; }
        public string sip_expires { get; set; }
        public string sip_registered { get; set; }
        public string sip_uri { get; set; }
        public string sip_user_agent { get; set; }
        public string sub_account { get; set; }
        public string username { get; set; }

    }


    public class PbxPlivoDialNumberRequestDto
    {
        public PbxPlivoDialNumberRequestDto()
        {
            // The snake_case names match the hosted voice service's Json fields, so renaming a
            // property changes the wire format.
            answer_method = "POST"; // this is private and hardcoded in the json. if you need to change the json format, then change the dto.
            to = string.Empty;
            from = string.Empty;
            answer_url = string.Empty;
        }

        public string to { get; set; } // always an ip address "phone.plivo.com"

        public string from { get; set; }

        public string answer_url { get; set; }

        public string answer_method { get; set; }
    }

    public class PbxPlivoRedirectNumberRequestDto
    {
        public PbxPlivoRedirectNumberRequestDto()
        {
            // Set here by default, so callers don't have to supply the method.
            aleg_method = "POST"; // this is private and hardcoded in the json. if you need to change the json format, then change the dto.
            legs = string.Empty;
            aleg_url = string.Empty;
        }

        public string legs { get; set; } // always only aleg for now, you can do all call legs, but thats a whole bunch more codes

        public string aleg_url { get; set; }

        public string aleg_method { get; set; }


    }


    /// <summary>
    /// Bound from the service's webhook fields, so each property name must match the incoming field
    /// name.
    /// </summary>
    public class PbxPlivoXmlRequestDto
    {
        public PbxPlivoXmlRequestDto()
        {
            CallUUID = string.Empty;
            From = string.Empty;
            To = string.Empty;
            ForwardedFrom = string.Empty;
            CallStatus = string.Empty;
            Direction = string.Empty;
            ALegUUID = string.Empty;
            ALegRequestUUID = string.Empty;
            HangupCause = string.Empty;
            Duration = string.Empty;
            BillDuration = string.Empty;
            // Held as a decimal, unlike the other values, which arrive as strings.
            BillRate = 0;
            CallerName = string.Empty;
            Event = string.Empty;
            ParentAuthID = string.Empty;
            SessionStart = string.Empty;

        }

        public string CallUUID { get; set; }// is the same for the enitre call, even after a transfer
        public string From { get; set; }// is the same for the enitre call, except when the transfer is made to the source number, as agent1 becomes the 'From' on the final couple of dials. Infact, agent1 becomes the from when the call is dialling into the source anyway. So this is pointless
        public string To { get; set; }// always starts as the number thats sent on the api, and then when you transfer the call, goes to the number the transfer is ordered to.
        public string ForwardedFrom { get; set; }// is the same for the enitre call
        public string CallStatus { get; set; }// can be 'answer' or 'completed' mainline.  'hangup' maybe? its either this calue or one of PbxPlivoActionRequestDto.DialRingStatus ('start','ring','answer','completed','cancelled','busy','timeout','failed')
        public string Direction { get; set; }// is the same for the enitre call
        public string ALegUUID { get; set; }// is the same for the enitre call, even after a transfer
        public string ALegRequestUUID { get; set; }// is the same for the enitre call, even after a transfer
        public string HangupCause { get; set; }// only used on the final callback webhook for the call. will be something liek 'NORMAL_CLEARING','ORIGINATOR_CANCEL' others.. just 'status' in the PbbxCallLog table
        public string Duration { get; set; }// only used on the final callback webhook for the call. TOTAL CALL TIME, EXCLUDING RINGING TIME, IN SECONDS
        public string BillDuration { get; set; }// only used on the final callback webhook for the call. TOTAL CALL TIME, INCLUDING RINGING TIME, IN SECONDS
        public decimal BillRate { get; set; }// not in use currently as the client accounts are not billable
        public string CallerName { get; set; }// is sent to client in the status updates as a new session webhook page gets loaded
        public string Event { get; set; }// always blank
        public string ParentAuthID { get; set; }// always blank
        public string SessionStart { get; set; }

    }


    /// <summary>
    /// Serialized with XmlSerializer as a "Response" root. A null Dial, Play or Redirect is left
    /// out of the output.
    /// </summary>
    [System.Xml.Serialization.XmlRoot("Response", IsNullable = false)]
    public class PbxPlivoXmlResponseDto
    {
        public PbxPlivoXmlResponseDto()
        {
        }

        public PbxPlivoXmlDial Dial { get; set; }
        public PbxPlivoXmlPlay Play { get; set; }

        public PbxPlivoXmlRedirect Redirect { get; set; }
    }

    public class PbxPlivoXmlDial
    {
        public PbxPlivoXmlDial()
        {
        }

        // https://www.plivo.com/docs/api/call/#make-a-call-aleg

        // <Dial> xml element attributes are next two lines.
        // http://www.w3schools.com/xml/
        [System.Xml.Serialization.XmlAttribute(AttributeName = "callerId")]
        public string CallerId { get; set; }

        /// <summary>
        /// music to play while inside the dial statement.. we should probably get all our own plivo music, just to right.
        /// when we go use the xml tag, themusic doesnt get encoded, so replace the / with %2F, probably.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute(AttributeName = "dialMusic")]
        public string DialMusic { get; set; }

        /// <summary>
        /// web endpoint to load when the call leg ends.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute(AttributeName = "callbackUrl")]
        public string CallbackUrl { get; set; }

        /// <summary>
        /// GET OR POST
        /// </summary>
        [System.Xml.Serialization.XmlAttribute(AttributeName = "callbackMethod")]
        public string CallbackMethod { get; set; }

        /// <summary>
        /// web endpoint to load when the call leg ends.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute(AttributeName = "action")]
        public string ActionUrl { get; set; }

        /// <summary>
        /// GET OR POST
        /// </summary>
        [System.Xml.Serialization.XmlAttribute(AttributeName = "method")]
        public string ActionMethod { get; set; }


        /// <summary>
        /// web endpoint to load when the call leg ENDS.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute(AttributeName = "redirect")]
        public string Redirect { get; set; }

        // The data is contained in the next couple of lines. They are numbered seperately, but dont need it. just an example atm tho.
        [System.Xml.Serialization.XmlElement("User", IsNullable = false)]
        public List<PbxPlivoXmlDialUser> Users;

        // number of the phone that is being used to input the data.
        [System.Xml.Serialization.XmlElement("Number", IsNullable = false)]
        public List<PbxPlivoXmlDialNumber> Numbers;
    }

    public class PbxPlivoXmlDialNumber
    {
        public PbxPlivoXmlDialNumber()
        {
        }
        /// <summary>
        /// Written as the element's text content, so each entry becomes one "Number" child of Dial.
        /// </summary>
        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }
    }


    public class PbxPlivoXmlDialUser
    {
        public PbxPlivoXmlDialUser()
        {
        }
        /// <summary>
        /// Written as the element's text content, so each entry becomes one "User" child of Dial.
        /// </summary>
        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }
    }

    public class PbxPlivoXmlRedirect
    {
        public PbxPlivoXmlRedirect()
        {
        }

        /// <summary>
        /// Written as the text content of the Redirect element.
        /// </summary>
        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }
    }


    public class PbxPlivoXmlPlay
    {
        public PbxPlivoXmlPlay()
        {
            // A default of 1 plays the audio once.
            Loop = 1;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "loop")]
        public int Loop { get; set; }

        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }
    }





    #endregion DortaNix1 custom


}
