/*
 * On scene start, for levels above 4 after a game has begun, this varies the level at random. It
 * first reskins the existing grounds, flying grounds and columns with random sprites from their
 * matching arrays. It then spawns clones of the assigned prefabs at random distances ahead of the
 * player and at random heights. Every generator reuses the fields rand1, posrand, objcountrand and
 * heightrand as scratch values. Every generator also positions clones relative to player0, which
 * Start finds by tag before calling any of them.
 */
using UnityEngine;

public class LGManager : MonoBehaviour {
    private GameObject player0;
    public GameObject[] Grounds;
    public GameObject[] FlyingGrounds;
    public GameObject[] columns;
    public GameObject[] Trees;
    public GameObject[] Traps;
    public GameObject[] Animals;
    public GameObject newStructer1;
    public GameObject newStructer2;
    public GameObject newFlyingGround;
    public GameObject newBox;
    public GameObject newColumn;
    public GameObject newTree;
    public GameObject newTrap;
    public GameObject newAnimal;
    public Sprite[] SGrounds;
    public Sprite[] SFlyingGrounds;
    public Sprite[] SBoxes;
    public Sprite[] SColumns;
    public Sprite[] STrees;
    public Sprite[] STraps;
    public Sprite[] SAnimals;
    private int rand1;
    private int posrand;
    private int objcountrand;
    private float heightrand;
    void Start()
    {
        // player0 must be found first because all generators offset from its position.
        player0 = GameObject.FindGameObjectWithTag("Player");
        // Both conditions must hold: level above 4 and notingame at least 1.
        if (PlayerPrefs.GetInt("level") > 4 && PlayerPrefs.GetInt("notingame")>=1)
        {
            ArrayObjectSpriteChanger(Grounds, SGrounds);
            ArrayObjectSpriteChanger(FlyingGrounds, SFlyingGrounds);
            ArrayObjectSpriteChanger(columns, SColumns);
            ObjectsGenerator(newFlyingGround);
            ObjectsGeneratorWithHight(newStructer1, 8.0f, 10.0f);
            ObjectsGeneratorWithHight(newStructer2, 8.0f, 10.0f);
            ObjectsGenerator(newBox);
            ObjectsSpritesGenerator(newColumn, SColumns);
            ObjectsSpritesGenerator(newTree, STrees);
        }
    }


    void Update()
    {

    }



    /// <summary>
    /// Each object gets an independent pick, so repeats are possible. If either array is empty,
    /// nothing happens. Each object needs a SpriteRenderer.
    /// </summary>
    void ArrayObjectSpriteChanger(GameObject[] objs, Sprite[] sprites)
    {
        if (objs.Length != 0 && sprites.Length != 0)
            for (int a = 0; a < objs.Length; a++)
            {
                rand1 = Random.Range(0, sprites.Length);
                objs[a].GetComponent<SpriteRenderer>().sprite = sprites[rand1];
            }
    }

    /// <summary>
    /// This is the public single-object form of the method above, with a null check on the object.
    /// </summary>
    public void ObjectSpriteChanger(GameObject obj, Sprite[] sprites)
    {
        if (obj != null && sprites.Length != 0)
        {
            rand1 = Random.Range(0, sprites.Length);
            obj.GetComponent<SpriteRenderer>().sprite = sprites[rand1];
        }
    }

   
    void ObjectsGenerator(GameObject obj)
    {
        if (obj != null)
        {
            // The integer range gives 0, 1 or 2 clones, so none may appear.
            objcountrand = Random.Range(0, 3);
            for (int a = 0; a < objcountrand; a++)

            {
                posrand = Random.Range(100, 400);
                // The float overload returns a value from 0.8 to 1.4.
                heightrand = Random.Range(0.8f, 1.4f);
                GameObject obj2 = Instantiate(obj);
                // 0.8 to 1.4 above the player; x lands 195 to 494 ahead.
                obj2.gameObject.transform.position = new Vector2(player0.transform.position.x + 95 + posrand, player0.transform.position.y + heightrand);
            }
        }
    }

    void ObjectsGeneratorWithHight(GameObject obj, float y1, float y2)
    {
        if (obj != null)
        {
            // With the integer overload, Range(1, 2) always returns 1, so exactly one clone is
            // made.
            objcountrand = Random.Range(1, 2);
            for (int a = 0; a < objcountrand; a++)

            {
                // x lands 195 to 694 ahead. In Start, the height is 8 to 10 above the player.
                posrand = Random.Range(100, 600);
                heightrand = Random.Range(y1, y2);
                GameObject obj2 = Instantiate(obj);
                obj2.gameObject.transform.position = new Vector2(player0.transform.position.x + 95 + posrand, player0.transform.position.y + heightrand);
            }
        }
    }
    void ObjectsSpritesGenerator(GameObject obj, Sprite[] sprites)
    {
        if (obj != null && sprites.Length != 0)
        {
            // This gives 0 to 2 clones, each with its own random sprite.
            objcountrand = Random.Range(0, 3);
            for (int a = 0; a < objcountrand; a++)

            {
                rand1 = Random.Range(0, sprites.Length);
                // x lands 135 to 294 ahead, nearer than the other generators place their clones.
                posrand = Random.Range(40, 200);
                heightrand = Random.Range(0.8f, 1.4f);
                GameObject obj2 = Instantiate(obj);
                obj2.gameObject.GetComponent<SpriteRenderer>().sprite = sprites[rand1];
                obj2.gameObject.transform.position = new Vector2(player0.transform.position.x + 95 + posrand, player0.transform.position.y + heightrand);
            }
        }
    }

}
