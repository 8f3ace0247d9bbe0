// SimpleFileTransfer SnapInN: the native module of the snap-in. It holds the string table and the
// root node, the client of the Simple File Transfer server that keeps the server's sites.
// Requests are plain text lines; a reply is "OK <n>" and n site lines "<id> <started> <name>",
// or "ERR <text>".
#include <algorithm>
#include <codecvt>
#include <cstdlib>
#include <cstring>
#include <errno.h>
#include <iterator>
#include <locale>
#include <map>
#include <memory>
#include <netdb.h>
#include <sstream>
#include <string>
#include <sys/socket.h>
#include <unistd.h>
#include <vector>

#define SFT_EXPORT extern "C" __attribute__((visibility("default")))

typedef int HRESULT;
static const HRESULT S_OK = 0;
static const HRESULT E_FAIL = (HRESULT)0x80004005;

// The connection events, as AppDomainPtrScheisse.InternalCallback reads them.
enum
{
	CALLBACK_CONNECTED = 14,
	CALLBACK_DISCONNECTED = 15,
	CALLBACK_SHUTDOWN = 16,
	CALLBACK_ERROR = 17
};

typedef void (*CallbackFunction)(int p_iCallbackId, int p_iCallbackType, int p_iParam);
static CallbackFunction g_pfnCallback = nullptr;

SFT_EXPORT void SetCallback(CallbackFunction p_pfnCallback)
{
	g_pfnCallback = p_pfnCallback;
}

SFT_EXPORT const char16_t* StringResource(int p_iId)
{
	static const std::map<int, const char16_t*> s_mapStrings =
	{
		{ 201, u"Simple File Transfer" },
		{ 202, u"Manages the sites of a Simple File Transfer server" },
		{ 203, u"Bravaren" },
		{ 204, u"1.0" },
		{ 205, u"Connect again" },
		{ 206, u"Sites" },
		{ 207, u"Connection error" },
		{ 208, u"Connection not possible" },
		{ 209, u"The Simple File Transfer server cannot be reached. Check that it is running, then connect again." },
		{ 210, u"Status" },
		{ 211, u"Refresh" },
		{ 212, u"New" },
		{ 213, u"Store all" },
		{ 214, u"Delete" },
		{ 215, u"Store" },
		{ 216, u"Start" },
		{ 217, u"Stop" },
		{ 250, u"Started" },
		{ 251, u"Stopped" }
	};
	auto it = s_mapStrings.find(p_iId);
	return it != s_mapStrings.end() ? it->second : u"";
}

struct CSiteNode
{
	int m_iId;
	bool m_bStarted;
	std::u16string m_strName;
};

struct CRootNode
{
	int m_iCallbackId;
	int m_hSocket = -1;
	std::string m_strReceived;
	std::map<int, std::unique_ptr<CSiteNode>> m_mapSites;
	std::vector<CSiteNode*> m_aEnumSites;

	void Callback(int p_iCallbackType, int p_iParam)
	{
		if (g_pfnCallback != nullptr)
		{
			g_pfnCallback(m_iCallbackId, p_iCallbackType, p_iParam);
		}
	}

	void Close(int p_iCallbackType, int p_iParam)
	{
		close(m_hSocket);
		m_hSocket = -1;
		m_strReceived.clear();
		Callback(p_iCallbackType, p_iParam);
	}

	// Reads one line; false when the connection is lost, which is then closed.
	bool ReadLine(std::string& p_strLine)
	{
		size_t ulEnd;
		while ((ulEnd = m_strReceived.find('\n')) == std::string::npos)
		{
			char pBuffer[4096];
			ssize_t lRead = recv(m_hSocket, pBuffer, sizeof(pBuffer), 0);
			if (lRead <= 0)
			{
				if (lRead == 0 || errno == ECONNRESET)
				{
					Close(CALLBACK_SHUTDOWN, 0);
				}
				else
				{
					Close(CALLBACK_ERROR, errno);
				}
				return false;
			}
			m_strReceived.append(pBuffer, lRead);
		}
		p_strLine = m_strReceived.substr(0, ulEnd);
		m_strReceived.erase(0, ulEnd + 1);
		return true;
	}

	// Sends a request and hands out the site of each line of the reply.
	HRESULT Request(const std::string& p_strRequest, std::vector<CSiteNode*>* p_paSites = nullptr)
	{
		if (m_hSocket < 0)
		{
			return E_FAIL;
		}
		std::string strLine = p_strRequest + "\n";
		if (send(m_hSocket, strLine.data(), strLine.size(), MSG_NOSIGNAL) != (ssize_t)strLine.size())
		{
			Close(errno == EPIPE || errno == ECONNRESET ? CALLBACK_SHUTDOWN : CALLBACK_ERROR, errno);
			return E_FAIL;
		}
		if (!ReadLine(strLine))
		{
			return E_FAIL;
		}
		if (strLine.compare(0, 3, "OK ") != 0)
		{
			return E_FAIL;
		}
		int iLines = atoi(strLine.c_str() + 3);
		for (int i = 0; i < iLines; i++)
		{
			if (!ReadLine(strLine))
			{
				return E_FAIL;
			}
			std::istringstream streamLine(strLine);
			int iId;
			int iStarted;
			std::string strName;
			streamLine >> iId >> iStarted;
			std::getline(streamLine >> std::ws, strName);
			std::unique_ptr<CSiteNode>& pSite = m_mapSites[iId];
			if (!pSite)
			{
				pSite.reset(new CSiteNode());
				pSite->m_iId = iId;
			}
			pSite->m_bStarted = iStarted != 0;
			pSite->m_strName = std::wstring_convert<std::codecvt_utf8_utf16<char16_t>, char16_t>().from_bytes(strName);
			if (p_paSites != nullptr)
			{
				p_paSites->push_back(pSite.get());
			}
		}
		return S_OK;
	}

	HRESULT SiteRequest(const char* p_pszRequest, CSiteNode* p_pSite)
	{
		return Request(std::string(p_pszRequest) + " " + std::to_string(p_pSite->m_iId));
	}
};

SFT_EXPORT CRootNode* RootNode_Create(int p_iCallbackId)
{
	CRootNode* pRoot = new CRootNode();
	pRoot->m_iCallbackId = p_iCallbackId;
	return pRoot;
}

SFT_EXPORT int RootNode_IsConnected(CRootNode* p_pThis)
{
	return p_pThis->m_hSocket >= 0 ? 1 : 0;
}

// Connects to SFT_SERVER ("host:port"); unset, to the server stand-in's default on this machine.
SFT_EXPORT HRESULT RootNode_Connect(CRootNode* p_pThis)
{
	if (p_pThis->m_hSocket >= 0)
	{
		return S_OK;
	}
	const char* pszServer = getenv("SFT_SERVER");
	std::string strServer = pszServer != nullptr && *pszServer != '\0' ? pszServer : "localhost";
	size_t ulColon = strServer.rfind(':');
	std::string strHost = strServer.substr(0, ulColon);
	std::string strPort = ulColon == std::string::npos ? "7421" : strServer.substr(ulColon + 1);
	addrinfo hints = {};
	hints.ai_socktype = SOCK_STREAM;
	addrinfo* pAddresses = nullptr;
	if (getaddrinfo(strHost.c_str(), strPort.c_str(), &hints, &pAddresses) != 0)
	{
		return E_FAIL;
	}
	for (addrinfo* pAddress = pAddresses; pAddress != nullptr && p_pThis->m_hSocket < 0; pAddress = pAddress->ai_next)
	{
		int hSocket = socket(pAddress->ai_family, pAddress->ai_socktype, pAddress->ai_protocol);
		if (hSocket >= 0 && connect(hSocket, pAddress->ai_addr, pAddress->ai_addrlen) == 0)
		{
			p_pThis->m_hSocket = hSocket;
		}
		else if (hSocket >= 0)
		{
			close(hSocket);
		}
	}
	freeaddrinfo(pAddresses);
	if (p_pThis->m_hSocket < 0)
	{
		return E_FAIL;
	}
	p_pThis->Callback(CALLBACK_CONNECTED, 0);
	return S_OK;
}

SFT_EXPORT void RootNode_Disconnect(CRootNode* p_pThis)
{
	if (p_pThis->m_hSocket >= 0)
	{
		p_pThis->Close(CALLBACK_DISCONNECTED, 0);
	}
}

// Index 0 asks the server for its sites afresh; nonzero while a site is handed out.
SFT_EXPORT int RootNode_EnumSites(CRootNode* p_pThis, unsigned int p_ulEnumIndex, CSiteNode** p_ppSiteNode, const char16_t** p_pstrSiteName)
{
	if (p_ulEnumIndex == 0)
	{
		std::vector<CSiteNode*> aSites;
		p_pThis->m_aEnumSites.clear();
		if (p_pThis->Request("LIST", &aSites) != S_OK)
		{
			return 0;
		}
		p_pThis->m_aEnumSites = aSites;
		for (auto it = p_pThis->m_mapSites.begin(); it != p_pThis->m_mapSites.end();)
		{
			bool bListed = std::find(aSites.begin(), aSites.end(), it->second.get()) != aSites.end();
			it = bListed ? std::next(it) : p_pThis->m_mapSites.erase(it);
		}
	}
	if (p_ulEnumIndex >= p_pThis->m_aEnumSites.size())
	{
		return 0;
	}
	*p_ppSiteNode = p_pThis->m_aEnumSites[p_ulEnumIndex];
	*p_pstrSiteName = (*p_ppSiteNode)->m_strName.c_str();
	return 1;
}

SFT_EXPORT HRESULT RootNode_AddSite(CRootNode* p_pThis, CSiteNode** p_ppSiteNode, const char16_t** p_pstrSiteName)
{
	std::vector<CSiteNode*> aSites;
	if (p_pThis->Request("ADD", &aSites) != S_OK || aSites.size() != 1)
	{
		return E_FAIL;
	}
	*p_ppSiteNode = aSites[0];
	*p_pstrSiteName = aSites[0]->m_strName.c_str();
	return S_OK;
}

SFT_EXPORT HRESULT RootNode_RemoveSite(CRootNode* p_pThis, CSiteNode* p_pSiteNode)
{
	HRESULT hr = p_pThis->SiteRequest("REMOVE", p_pSiteNode);
	if (hr == S_OK)
	{
		p_pThis->m_mapSites.erase(p_pSiteNode->m_iId);
	}
	return hr;
}

SFT_EXPORT HRESULT RootNode_StoreSite(CRootNode* p_pThis, CSiteNode* p_pSiteNode)
{
	return p_pThis->SiteRequest("STORE", p_pSiteNode);
}

SFT_EXPORT HRESULT RootNode_StoreAllSites(CRootNode* p_pThis)
{
	return p_pThis->Request("STOREALL");
}

// The reply holds the site with its new state.
SFT_EXPORT HRESULT RootNode_StartSite(CRootNode* p_pThis, CSiteNode* p_pSiteNode)
{
	return p_pThis->SiteRequest("START", p_pSiteNode);
}

// The reply holds the site with its new state.
SFT_EXPORT HRESULT RootNode_StopSite(CRootNode* p_pThis, CSiteNode* p_pSiteNode)
{
	return p_pThis->SiteRequest("STOP", p_pSiteNode);
}

SFT_EXPORT int SiteNode_IsStarted(CSiteNode* p_pThis)
{
	return p_pThis->m_bStarted ? 1 : 0;
}

SFT_EXPORT const char16_t* SiteNode_GetName(CSiteNode* p_pThis)
{
	return p_pThis->m_strName.c_str();
}
