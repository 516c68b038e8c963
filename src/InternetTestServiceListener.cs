/*
 * An InternetTestService uses it to report whether a connection exists.
 */
using UnityEngine;

public interface InternetTestServiceListener {

	void hasConnection (InternetTestService service );

	void noConnection (InternetTestService service);
}
