/*
 * Opens a Funapi session to an HTTP endpoint with protobuf encoding and, as soon as the session
 * reports it is open, sends an authentication request built from the identity values given to the
 * constructor. Every incoming message goes to the handler the caller passes in, so replies are
 * never parsed here. After authentication, the caller can ask for a server list refresh or close
 * the session. Session and transport events and errors are only logged.
 */
using System;
using Fun;

public class AuthClient
{
	/// <summary>
	/// Each id is used twice: once when wrapping the request in a FunapiMessage and again as the
	/// type passed to SendMessage.
	/// </summary>
	private const MessageType kMessageTypeReqAuthentication = (MessageType)1001;
	private const MessageType kMessageTypeReqServerListRefresh = (MessageType)1002;

	private FunapiSession _funSession;
	private string _account = string.Empty;
	private string _push_key = string.Empty;
	private bool _push_agree = true;
	darkload_auth_info.ClientType _client_type = darkload_auth_info.ClientType.Google;
	private string _email = string.Empty;
	private string _phone_number = string.Empty;

	/// <summary>
	/// The identity fields are stored before Connect, because OnSessionEvent reads them once the
	/// session opens. If Create returns null, no callbacks are attached and no connection is
	/// attempted.
	/// </summary>
	public AuthClient(string ip, ushort port, string id, string push_key, bool push_agree, darkload_auth_info.ClientType client_type, string email, string phonenum, FunapiSession.ReceivedMessageHandler rh)
	{
        _account = id;
        _push_key = push_key;
        _push_agree = push_agree;
		_client_type = client_type;
		_email = email;
		_phone_number = phonenum;
        _funSession = FunapiSession.Create(ip, null);
        if (_funSession != null)
		{
			_funSession.SessionEventCallback += OnSessionEvent;
			_funSession.TransportEventCallback += OnTransportEvent;
			_funSession.TransportErrorCallback += OnTransportError;
			// The caller's handler receives every reply, including the answer to the
			// authentication request sent from OnSessionEvent.
			_funSession.ReceivedMessageCallback += rh;

			// Plain HTTP with a 5 second connection timeout, on the port given by the caller.
			HttpTransportOption option = new HttpTransportOption();
			option.HTTPS = false;
			option.ConnectionTimeout = 5.0f;
			_funSession.Connect(TransportProtocol.kHttp, FunEncoding.kProtobuf, port, option);
		}
	}

    public void Close()
	{
		// Stop is called only when a session exists and reports itself connected; otherwise Close
		// does nothing.
		if (_funSession != null && _funSession.Connected)
		{
			_funSession.Stop();
		}
	}
    
    public void ServerListRefresh()
    {
        // The request is sent with no fields set, so the message type alone identifies it.
        var refresh = new darkload_auth_messages.ReqServerListRefresh();
        var funmessage = FunapiMessage.CreateFunMessage(refresh, kMessageTypeReqServerListRefresh);
        _funSession.SendMessage(kMessageTypeReqServerListRefresh, funmessage, TransportProtocol.kDefault, EncryptionType.kDefaultEncryption);
    }

	private void OnSessionEvent(SessionEventType type, string session_id)
	{
		// Authentication is sent from here rather than from the constructor, so it goes out only
		// after the session is usable, and again each time a kOpened event arrives.
		if (type == SessionEventType.kOpened)
		{
			FunDebug.Log("OnSessionEvent - kOpened");
			var req = new darkload_auth_messages.ReqAuthentication();
			req.eType = _client_type;
			req.strId = _account;
			req.strPushKey = _push_key;
			req.isPushAgree = _push_agree;
			req.strEMail = _email;
			req.strPhoneNumber = _phone_number;
			var funmessage = FunapiMessage.CreateFunMessage(req, kMessageTypeReqAuthentication);
			_funSession.SendMessage(kMessageTypeReqAuthentication, funmessage, TransportProtocol.kDefault, EncryptionType.kDefaultEncryption);
		}
		else if (type == SessionEventType.kChanged)
		{
			FunDebug.Log("OnSessionEvent - kChanged");
		}
		else if (type == SessionEventType.kClosed)
		{
			FunDebug.Log("OnSessionEvent - kClosed");
		}
	}

	private void OnTransportEvent(TransportProtocol protocol,
			TransportEventType type)
	{
		// Transport events are only logged; nothing here retries or reconnects after a failure or
		// timeout.
		if (type == TransportEventType.kStarted)
		{
			FunDebug.Log("OnTransportEvent - kStarted");
		}
		else if (type == TransportEventType.kStopped)
		{
			FunDebug.Log("OnTransportEvent - kStopped");
		}
		else if (type == TransportEventType.kConnectionFailed)
		{
			FunDebug.Log("OnTransportEvent - kConnectionFailed");
		}
		else if (type == TransportEventType.kConnectionTimedOut)
		{
			FunDebug.Log("OnTransportEvent - kConnectionTimedOut");
		}
		else if (type == TransportEventType.kDisconnected)
		{
			FunDebug.Log("OnTransportEvent - kDisconnected");
		}
	}

    private void OnTransportError(TransportProtocol protocol,
          TransportError type)
	{
		// Every error type, kNone included, is only logged, and any type not listed here is
		// ignored without a log line.
		if (type.type == TransportError.Type.kStartingFailed)
		{
			FunDebug.Log("OnTransportError - kStartingFailed");
		}
		else if (type.type == TransportError.Type.kConnectingFailed)
		{
			FunDebug.Log("OnTransportError - kConnectingFailed");
		}
		else if (type.type == TransportError.Type.kInvalidSequence)
		{
			FunDebug.Log("OnTransportError - kInvalidSequence");
		}
		else if (type.type == TransportError.Type.kEncryptionFailed)
		{
			FunDebug.Log("OnTransportError - kEncryptionFailed");
		}
		else if (type.type == TransportError.Type.kSendingFailed)
		{
			FunDebug.Log("OnTransportError - kSendingFailed");
		}
		else if (type.type == TransportError.Type.kReceivingFailed)
		{
			FunDebug.Log("OnTransportError - kReceivingFailed");
		}
		else if (type.type == TransportError.Type.kRequestFailed)
		{
			FunDebug.Log("OnTransportError - kRequestFailed");
		}
		else if (type.type == TransportError.Type.kDisconnected)
		{
			FunDebug.Log("OnTransportError - kDisconnected");
		}
		else if (type.type == TransportError.Type.kNone)
		{
			FunDebug.Log("OnTransportError - kNone");
		}
	}
}
