/*
 * Plain data holder: title, id and four untyped ArrayList fields.
 */
using System.Collections;
using LitJson;

public class parseJSON { 
	public string title;
	public string id;
	public ArrayList but_title ;
	public ArrayList but_image ;
	public ArrayList applink ;
	public ArrayList description ;
	 
}
