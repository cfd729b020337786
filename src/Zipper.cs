/*
 * On the first frame, Start reads Levels/Level1.xml relative to the working directory and writes
 * it GZip-compressed to s.zip. Decompress inflates s.zip into s.xml.
 */
using UnityEngine;
using System.IO;
using System.IO.Compression;

public class Zipper : MonoBehaviour
{
	
	const string levelFolder="Levels";
	const string baseFileName="Level";
	const string extension=".xml";
    // Start is called before the first frame update
    void Start()
    {
		Compress();
    }

	void Decompress()
	{
		byte[] bytes;
		// Reads the whole compressed file into memory and closes it before decompression starts.
		using (FileStream fs = new FileStream("s.zip",
		   FileMode.Open))
		{
			bytes = new byte[fs.Length];
			fs.Read(bytes, 0, (int)fs.Length);
		}
		
		using (FileStream fs = new FileStream("s.xml", FileMode.Create)) {
		
			using (GZipStream gs
			   = new GZipStream(new MemoryStream(bytes), CompressionMode.Decompress)) {
			   gs.CopyTo(fs);
			}

		}
		
	}

	void Compress()
	{
		byte[] bytes;
		
		using (FileStream fs = new FileStream("Levels/Level1.xml",
		   FileMode.Open))
		{
			bytes = new byte[fs.Length];
			fs.Read(bytes, 0, (int)fs.Length);
		}
		
		using (FileStream fs = new FileStream("s.zip", FileMode.Create)) {
		
			// Disposing the GZipStream before the FileStream closes writes the final block.
			// FileMode.Create above truncates any existing s.zip.
			using (GZipStream gs
			   = new GZipStream(fs, CompressionMode.Compress)) {
			   gs.Write(bytes,0,bytes.Length);
			}

		}
	}

	
    // Update is called once per frame
    void Update()
    {
        
    }
}
