using UnityEngine;
using System.Collections;

/// <summary>
/// Polls urlTest every clock seconds and reports the result to the listener. Only one request runs
/// at a time.
/// </summary>
public class InternetTestService : MonoBehaviour 
{
	private bool running = false;

	private InternetTestServiceListener listener;

	public string urlTest = "http://www.google.com";

	//tempo entre as verificacoes
	public float clock = 10f;

	//time out da conexao
	public float timeOut = 20f;

	//controla a execucao do clock
	private bool internalRunning = true;

	/// <summary>
	/// MaxValue makes the first check happen on the first Update after start.
	/// </summary>
	private float currClock = float.MaxValue;

	private string lastWWWError;

	public string getLastWWWError()
	{
		return lastWWWError;
	}

	//ascocia um listener a esse servico
	public void setListener(InternetTestServiceListener listener)
	{
		this.listener = listener;
	}

	//inicia ou restarta as verificacoes no servico
	public void startService()
	{
		this.running = true;
	}

	//inicia imediatamente o servico
	public void startServiceImmediately()
	{
		this.running = true;
		// Resetting to MaxValue skips the wait. startService keeps the elapsed time instead.
		currClock = float.MaxValue;
	}
	
	//pausa o servico
	public void stopService()
	{
		this.running = false;
	}

	public bool isRunning()
	{
		return running;
	}

	//controla a classe
	void Update()
	{
		if (this.running && this.internalRunning) 
		{
			if(currClock > clock)
			{
				currClock = 0;
				// The clock stays paused until the coroutine finishes, so requests never overlap.
				this.internalRunning = false;
				StartCoroutine(this.checkConnection());
			}
			else
			{
				currClock += Time.deltaTime;
			}
		}
	}
	
	//metodo que realiza a requisicao
	private IEnumerator checkConnection()
	{
		
		WWW www = new WWW(this.urlTest);
		
		//controle de timeout
		bool hasTimeOut = false;
		float currTimeOut = 0;

		// The timeout is counted in scaled frame time, so a timeScale of 0 stops it.
		while (!www.isDone) 
		{
			currTimeOut += Time.deltaTime;
			if(currTimeOut > timeOut)
			{
				hasTimeOut = true;
				www.Dispose();
				break;
			}
			yield return null;
		}
		
		//aguarda o termino para retornar os eventos
		if (hasTimeOut) 
		{
			this.lastWWWError = "Time out on connection";
			// Requires setListener before startService, or a null reference is thrown here.
			this.listener.noConnection (this);
		} 
		else if(www.error != null)
		{
			this.lastWWWError = www.error;
			this.listener.noConnection (this);
		} 
		else if(www.bytesDownloaded > 0)
		{
			this.lastWWWError = string.Empty;
			this.listener.hasConnection (this);
		} 
		else
		{
			this.lastWWWError = "no bytes downloaded";
			this.listener.noConnection(this);
		}	
		this.internalRunning = true;
	}
}
