using System;
using UnityEngine;

[AddComponentMenu("")]
public class CubeSpawner : MonoBehaviour
{

    public Transform CubePrefab;

    public float Interval = 0.5f;

    void Start()
    {
        // This is checked only once, so a prefab assigned later never spawns.
        if (CubePrefab == null)
        {
            return;
        }

        StartCoroutine(SpawnLoop());
    }

    System.Collections.IEnumerator SpawnLoop()
    {
        float elapsed = 0f;

        while (true)
        {
            elapsed += UnityEngine.Time.deltaTime;
            if (elapsed > Interval)
            {
                // Discarding the overshoot caps spawning at one per frame.
                elapsed = 0f;
                Instantiate(CubePrefab, transform.position, UnityEngine.Random.rotationUniform);
            }

            yield return null;
        }
    }
}
