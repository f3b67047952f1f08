/*
 * Loads the 19 map page prefabs, MapPage0 to MapPage18, from Resources into an array indexed by
 * page.
 */
using UnityEngine;

public class MapPagesData  {


    public GameObject[] MapPages;

    public MapPagesData()
    {
        MapPages = new GameObject[19];

        for (int i = 0; i < 19; i++)
        {
            MapPages[i] = (GameObject) Resources.Load("MapPagePrefabs/MapPage" + i, typeof (GameObject));
        }
    }

}
