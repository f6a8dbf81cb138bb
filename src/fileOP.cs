/*
 * Builds PDF files from the rows of a ListView and manages the password checks, encryption and
 * temp files around them. Each row gives a page range, an extra rotation and a source file.
 * CombineAll writes every row's pages into one file, and SeparateAll writes one file per row. Both
 * rotate each imported page through affineTransform, then reopen the result with a PdfStamper to
 * add document properties (setPDFProperty) and, on request, encryption (SetEncryptPDF). The
 * password methods share fixed file names in the temp folder and the application settings, and
 * deleteTempfiles removes those files.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using PDFLibNet;
using iTextSharp.text;
using iTextSharp.text.xml;
using iTextSharp.text.pdf;

namespace PDForsell2
{
	public class fileOP
	{
		/// <summary>
		/// Path.GetTempPath returns a path ending in a separator, so the code builds temp file
		/// paths by plain string concatenation.
		/// </summary>
		string TEMPPATH = Path.GetTempPath();
		string APPDATA = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        string DESKTOPPATH = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
   
        /// <summary>
        /// Fixed names under TEMPPATH that all methods here share: CHECKFILE is the scratch output
        /// of CheckOwnerPasswd, and TEMPFILE is the intermediate copy used while rewriting an
        /// output file.
        /// </summary>
        public const string CHECKFILE = "_check.pdf";
        public const string TEMPFILE = "_temp.pdf";

        /// <summary>
        /// Held only for the property_pdfDoc accessor at the end of the class.
        /// </summary>
        private PDFWrapper pdfDoc_;

        #region public methods
        //---------------------------------------------------------
        //====================================ファイル操作  開始
        //---------------------------------------------------------
        //------------------------------------------
        //全てのページ結合
        //------------------------------------------
        public void CombineAll(ListView li, bool secu, string path, PropertyPDF pp)
		{
			// Runs three passes over the same output path: it writes the rotated pages, rewrites
			// them page by page with PdfSmartCopy, then stamps properties, viewer preferences and
			// optional encryption. Between passes the current output is copied to
			// TEMPPATH+TEMPFILE, because each pass reads from that copy while recreating path. Any
			// exception shows one error dialog.
			Form fp = li.FindForm();
			SetIniData();
			// Also closed on failure, so the output file is free for the next try.
			FileStream output = null, output3 = null;
			
			try
			{
				output = new FileStream(path, FileMode.Create);
				
				Document doc = new Document();
				PdfWriter writer = PdfWriter.GetInstance(doc, output);
				
				doc.Open();
				PdfContentByte cb = writer.DirectContent;
				
				// Each row supplies SubItems[1] as page-range text, SubItems[2] as rotation in
				// degrees (parsed as double, so non-numeric text throws into the catch) and
				// SubItems[3].Tag as the source file path.
				foreach (ListViewItem li1 in li.Items)
				{
					//回転
					double rotang = double.Parse(li1.SubItems[2].Text);
					//ページ
					int[] PageNum = ((MainForm)fp).ExPageNum(li1.SubItems[1].Text);
					//ファイル
					PdfReader reader = new PdfReader(li1.SubItems[3].Tag.ToString());

					// The code uses ExPageNum's elements 0 and 1 as the inclusive first and last
					// page.
					for (int i = PageNum[0]; i <= PageNum[1]; i++)
					{
						//ページの情報を取得
						// The rotation-aware size, so pages the source already rotates keep their
						// orientation.
						Rectangle psize = reader.GetPageSizeWithRotation(i);

						//回転
						if (rotang == 90 || rotang == 270)
						{
							//90度、270度回転の場合にページサイズを回転
							psize = psize.Rotate();
						}
						double rot = reader.GetPageRotation(i);
						
						// The source's own /Rotate is added to the requested rotation, because the
						// imported page carries only the unrotated content. For example, a source
						// rotation of 270 plus a requested 180 gives 450, and the check below
						// reduces it to 90.
						double newRotate = rot + rotang;
						// Both parts are at most 270, so the sum is at most 540 and one
						// subtraction of 360 brings it back under 360.
						if (newRotate >= 360)
						{
							newRotate = newRotate - 360f;
						}

						// The page size must be set before NewPage, because it applies only to
						// pages started after the call.
						doc.SetPageSize(psize);
						doc.NewPage();

						//全ページに対して
						PdfImportedPage page = writer.GetImportedPage(reader, i);
						// affineTransform reads the writer's current page size, so it must run
						// after NewPage has started the page with psize.
						cb = affineTransform(cb, page, (int)newRotate);
						cb.AddTemplate(page, page.PdfWriter.PageSize.Left, page.PdfWriter.PageSize.Bottom);
					}

				}
				// The document and stream are closed before File.Copy, so the file is complete and
				// no longer locked.
				doc.Close();
				output.Close();

				
				//check_tempfileを削除
				checkTempfile();
				// path is deleted after the copy, so the next pass can create it again from the
				// temp copy.
				File.Copy(path, TEMPPATH + TEMPFILE, true);
				//ファイルを削除する
				File.Delete(path);

				//ページラベル処理のため、再読み込み
				{
					Document doc2 = new Document();
					PdfReader reader2 = new PdfReader(TEMPPATH + TEMPFILE);
					FileStream output2 = new FileStream(path, FileMode.Create);
					// PdfSmartCopy copies each page as it stands into a fresh document. Identical
					// resources in the pages are written once.
					PdfSmartCopy writer2 = new PdfSmartCopy(doc2, output2);
					
					doc2.Open();
					for (int p = 1; p <= reader2.NumberOfPages; p += 1)
					{
						PdfImportedPage page = writer2.GetImportedPage(reader2, p);
						writer2.AddPage(page);
					}

					doc2.Close();
					writer2.Close();
					output2.Close();
			
					
					//check_tempfileを削除
					checkTempfile();
					// The copy is made again, because the stamper below reads the temp file and
					// writes over path.
					File.Copy(path, TEMPPATH + TEMPFILE, true);
					

					{
						PdfReader reader3 = new PdfReader(TEMPPATH + TEMPFILE);
						output3 = new FileStream(path, FileMode.Create);
						PdfStamper stamper = new PdfStamper(reader3, output3);
						
						//PDFのプロパティ
						this.setPDFProperty(reader3, stamper, pp);

						// Viewer settings come from the source of the first selected row only. If
						// no row is selected, this throws and the outer catch shows the error.
						PdfReader reader_original = new PdfReader(li.SelectedItems[0].SubItems[3].Tag.ToString());
						PdfDictionary catalog = reader_original.Catalog;
						//ビューア設定
						int viewflg_original = 0;
						try
						{
							// A missing /PageLayout key leaves Get returning null, so ToString
							// throws and the empty catch leaves the flags unchanged. Values not in
							// the switch are ignored too.
							string pageLayout = catalog.Get(PdfName.Pagelayout).ToString();	//ページレイアウトのモード用
							switch (pageLayout)
							{
								case "/SinglePage":
									viewflg_original|=PdfWriter.PageLayoutSinglePage;
									break;
								case "/OneColumn":
									viewflg_original|=PdfWriter.PageLayoutOneColumn;
									break;
								case "/TwoColumnLeft":
									viewflg_original|=PdfWriter.PageLayoutTwoColumnLeft;
									break;
								case "/TwoPageLeft":
									viewflg_original|=PdfWriter.PageLayoutTwoPageLeft;
									break;
							}
						}
						catch{}

						try
						{
							string pageMode = catalog.Get(PdfName.Pagemode).ToString();		//ページレイアウトとインターフェイスの表示モード
							switch(pageMode)
							{
								case "/UseNone":
									viewflg_original|=PdfWriter.PageModeUseNone;
									break;
								case "/UseThumbs":
									viewflg_original|=PdfWriter.PageModeUseThumbs;
									break;
								case "/UseOutlines":
									viewflg_original|=PdfWriter.PageModeUseOutlines;
									break;
								case "/FullScreenMode":
									viewflg_original|=PdfWriter.PageModeFullScreen;
									break;
								case "/UseOC":
									viewflg_original|=PdfWriter.PageModeUseOC;
									break;
								case "/UseAttachments":
									viewflg_original|=PdfWriter.PageModeUseAttachments;
									break;
							}

						}
						catch{}
				
						PdfDictionary dic = null;
						try{
							// If the catalog has no viewer-preferences dictionary, dic stays null,
							// and each GetAsBoolean call below then throws into its own empty
							// catch.
							dic = (PdfDictionary)PdfReader.GetPdfObject(catalog.Get(PdfName.Viewerpreferences));
                 
						}catch{}		//ビューワー設定の辞書オブジェクトを取得
					
						try{
							// Only a true value sets the hide flag; false or a missing key leaves it.
							if (dic.GetAsBoolean(PdfName.Hidetoolbar).BooleanValue)
								viewflg_original|=PdfWriter.HideToolbar;//ツールバー表示
						}catch{}

						try{
							if (dic.GetAsBoolean(PdfName.Hidemenubar).BooleanValue)
								viewflg_original|=PdfWriter.HideMenubar;//メニューバー表示
						}catch{}
				
						try{	
							if (dic.GetAsBoolean(PdfName.Hidewindowui).BooleanValue)
								viewflg_original|=PdfWriter.HideWindowUI;//インターフェイス表示

						}catch{}
						reader_original.Close();

						// A value of 0 means no setting was found, so the stamper keeps its
						// default viewer preferences.
						if(viewflg_original != 0)
							stamper.ViewerPreferences = viewflg_original;
						
						//security
						if(secu)
		                    this.SetEncryptPDF(reader3, stamper);
				
						stamper.Close();
						output3.Close();

						File.Delete(TEMPPATH + TEMPFILE);
					
						MessageBox.Show("[" + path + "]\n\r\n\r" + Properties.Resources.Dialog18, Properties.Resources.Dialog5, MessageBoxButtons.OK, MessageBoxIcon.Information);//結合が正常に終了しました。
					}
				}
			}
			catch
			{
				// Both streams are closed here, because an exception can come while either one is
				// still open.
				if (output != null) output.Close();
				if (output3 != null) output3.Close();
				MessageBox.Show(Properties.Resources.Error4, Properties.Resources.Error1, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}	
		}//---------------public void CombineAll()

        //------------------------------------------
        //全てのページ分割
        //------------------------------------------
        public void SeparateAll(ListView li, bool secu, string path, string filename, PropertyPDF pp)
		{
			// Each row becomes its own file in the folder path. The pages are written directly to
			// the final name, stamped into TEMPPATH+TEMPFILE, and then copied back over the final
			// name.
			Form fp = li.FindForm();
			FileStream output = null;
			try
			{
				SetIniData();

                //--Create save folder
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

				//--Process Output
				string filepath;
				for (int i = 0; i < li.Items.Count; i++)
				{
					// The row number is 1-based and padded to two digits: with filename "doc", the
					// third row gives "doc-03.pdf" and the hundredth gives "doc-100.pdf". Existing
					// files with these names are overwritten.
					filepath = Path.Combine(path, filename + "-" + (i+1).ToString("d2") + ".pdf");
					
					//--■--PDF output--
					output = new FileStream(filepath, FileMode.Create);
				
					//--Instantiate iTextSharp.Document
					Document doc = new Document();
					PdfWriter writer = PdfWriter.GetInstance(doc, output);
				
					doc.Open();
					PdfContentByte cb = writer.DirectContent;

					//回転
					double rotang = double.Parse(li.Items[i].SubItems[2].Text);
					//ページ
					int[] PageNum = ((MainForm)fp).ExPageNum(li.Items[i].SubItems[1].Text);
					//ファイル
					PdfReader reader = new PdfReader(li.Items[i].SubItems[3].Tag.ToString());


					for (int j = PageNum[0]; j <= PageNum[1]; j++)
					{
						//ページの情報を取得
						Rectangle psize = reader.GetPageSizeWithRotation(j);	//Trim非対応対策

						//回転
						if( rotang == 90 || rotang == 270)
						{
							//90度、270度回転の場合にページサイズを回転
							psize = psize.Rotate();
						}
						//元のPDFの回転を取得
						double rot = reader.GetPageRotation(j);
						
						//回転したページを足しこむ
						double newRotate = rot + rotang;
						if ( newRotate >= 360 )
						{
							newRotate = newRotate - 360f;
						}

						doc.SetPageSize(psize);
						doc.NewPage();

						//ページに対して
						PdfImportedPage page = writer.GetImportedPage(reader, j);
						cb = affineTransform(cb, page, (int)newRotate);
						// The template is placed at the origin, where CombineAll uses the writer
						// page's left and bottom.
						cb.AddTemplate(page, 0f, 0f);
					}

					doc.Close();
					output.Close();


					//check_tempfileを削除
					if (File.Exists(TEMPPATH + TEMPFILE))
                    {
						File.Delete(TEMPPATH + TEMPFILE);
					}

					//ビューア設定
					PdfReader reader2 = new PdfReader(filepath);
					// A stamper cannot write to the file its reader has open, so it writes to the
					// temp file, which then replaces filepath.
					FileStream output2 = new FileStream(TEMPPATH + TEMPFILE, FileMode.Create);
					PdfStamper stamper = new PdfStamper(reader2, output2);

					//--PDFのプロパティ
					this.setPDFProperty(reader2, stamper, pp);

					//--security
					if(secu)
	                    this.SetEncryptPDF(reader2, stamper);
				
					//--Template Close-----
					stamper.Close();
					output2.Close();

					File.Delete(filepath);
					File.Copy(TEMPPATH + TEMPFILE, filepath);
					
					File.Delete(TEMPPATH + TEMPFILE);
				}
			}
			catch
			{
				if (output != null) output.Close();
				MessageBox.Show(Properties.Resources.Error4, Properties.Resources.Error1, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// The count shown is the number of rows, that is, the number of files written.
			MessageBox.Show("[" + path + "]\n\r\n\r" + Properties.Resources.Dialog3 + li.Items.Count + Properties.Resources.Dialog4, Properties.Resources.Dialog5, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}//---------public void SeparateAll()

        //------------------------------------------
        //回転したページのアフィン座標
        //------------------------------------------
        public PdfContentByte affineTransform(PdfContentByte cb, PdfImportedPage page, int rotangle)
        {
            // These defaults are used only for angles outside 0, 90, 180 and 270. For such an
            // angle the matrix below still rotates, but about the page's left-bottom corner.
            float x = page.PdfWriter.PageSize.Left;
			float y = page.PdfWriter.PageSize.Bottom;
			// ConcatCtm with (cos, sin, -sin, cos) turns content counterclockwise, while the page
			// rotation values add clockwise. Swapping 90 and 270 converts one direction to the
			// other.
			if ( rotangle == 90 )		{rotangle = 270;}
			else if ( rotangle == 270){rotangle = 90;}
            if(rotangle == 90){
				x = page.PdfWriter.PageSize.Bottom + page.PdfWriter.PageSize.Left + page.PdfWriter.PageSize.Width;
				y = - page.PdfWriter.PageSize.Left;
				
			}else if(rotangle == 180){
				x = (page.PdfWriter.PageSize.Left * 2)+ page.PdfWriter.PageSize.Width;
				y = (page.PdfWriter.PageSize.Bottom * 2) + page.PdfWriter.PageSize.Height;
			
			}else if(rotangle == 270){
	            // The translation moves the rotated content back onto the page. For example, with
	            // an output page of width 842 and height 595 and a left-bottom corner at 0,0, the
	            // matrix (0,-1,1,0,0,595) maps source point 0,0 to 0,595 and 595,842 to 842,0.
	            x = page.PdfWriter.PageSize.Left - page.PdfWriter.PageSize.Bottom;
	            y = page.PdfWriter.PageSize.Left + page.PdfWriter.PageSize.Height;

            }else if(rotangle == 0){
				// No rotation needs no matrix, so the content byte is returned without change.
				return cb;
			}
			
			
			cb.ConcatCtm(
				(float)Math.Cos(rotangle*Math.PI/180),
				(float)Math.Sin(rotangle*Math.PI/180),
				- (float)(Math.Sin(rotangle*Math.PI/180)),
				(float)Math.Cos(rotangle*Math.PI/180),
				x,
				y
				);
			
            return cb;
        }//---------public PdfContentByte affineTransform()
		
		//--PDFのプロパティ付与
		public void setPDFProperty(PdfReader reader, PdfStamper stamper, PropertyPDF pp)
		{
			//--PDFのプロパティ
			var Info = new System.util.NullValueDictionary<string, string>();
			// Every key is assigned even when its PropertyPDF value is null.
			Info["Title"] = pp.Title;			//タイトル
			Info["Author"] = pp.Author;		//作成者
			Info["Subject"] = pp.Subject;		//件名
			Info["Keywords"] = pp.Keywords;	//キーワード
			Info["Creator"] = pp.Creator;		//作成アプリケーション名
			Info["Producer"] = pp.Producer;	//*PDF変換アプリケーション名
			Info["CreationDate"] = pp.CreationDate;	//作成日
			// ModDate is set only when a creation date exists, and then it equals that date.
			if(Info["CreationDate"] != null)
				Info["ModDate"] = Info["CreationDate"];			//変更年月日
			stamper.MoreInfo = Info;
		}//--


		#region --security
		//ユーザパスワード：開く／編集
		/// <summary>ユーザパスワードチェック
		/// <returns>0:Success, 1:Password, -99:Error</returns>
		/// </summary>
		public int CheckUserPasswd(string path, string userpw)
		{
			// Returns 0 when the file opens with no password and 1 when the reader raises
			// BadPasswordException. Any other exception, such as a missing or damaged file, gives
			// -99.
			PdfReader reader = null;
			if(userpw == ""){
				userpw = null;
			}

			try
			{
				reader = new PdfReader(path, (byte[])null);
				reader.Close();
				return 0;
			}
			catch (iTextSharp.text.pdf.BadPasswordException)
			{
				return 1;
			}
			catch (Exception)
			{
				return -99;
			}
			finally 
			{
				reader = null;
			}
		}

		//オーナパスワード：印刷等許可フラグ
		/// <summary>オーナーパスワードチェック
		/// <returns>0:password, 1:locked, -1:error</returns>
		/// </summary>
		public int CheckOwnerPasswd(string path, string userpw)
		{
			// Returns 0 when full access is available, 1 when an owner password is still needed,
			// and -1 when the user check fails with another error. An empty userpw counts as none,
			// and the text is sent as ASCII bytes.
			PdfReader reader = null;
			byte[] userPassword = null;
			int result = -1;

			if(userpw == ""){
				userpw = null;
			}
			if(userpw != null){
				userPassword = System.Text.Encoding.ASCII.GetBytes(userpw);
			}
			
			//--stat1 check userpassword
			int fstat=0;
			fstat = CheckUserPasswd(path, null);
			if(fstat == 0){
				//--stat2 No UserPassword
				reader = new PdfReader(path, (byte[])null);
				// The file opens without a password, so any encryption it has can only come from
				// an owner password that restricts permissions.
				if(reader.IsEncrypted()){
					reader.Close();
					result =1;
				} else {
					reader.Close();
					result =0;
				}
			}else if(fstat == 1){
				//--Got UserPassword, Will Need Try OwnerPassword
				FileStream output = null;
				try{
					//--Try Write
					reader = new PdfReader(path, userPassword);
					PdfStamper stamper = null;
					// Writing a copy with a PdfStamper tests whether the given password allows
					// full access. The scratch file is deleted only after a successful write.
					output = new FileStream(TEMPPATH + CHECKFILE, FileMode.Create);
					stamper = new PdfStamper(reader, output);
					stamper.Close();
					output.Close();
					reader.Close();
					result=0;

					File.Delete(TEMPPATH + CHECKFILE);
					reader = null;

				}catch(IOException){
					// Only an IOException is turned into result 1. Other exception types propagate
					// to the caller.
					result=1;
					if(output != null)
						output.Close();
					if(reader != null)
						reader.Close();
					reader = null;
				}
			}
			
			return result;
		}

		//暗号化パスワードの判定
		public byte[] checkWchPswd(string editpw, string openpw)
		{
			byte[] pswd;
			// The edit password wins whenever it is set, and the open password is used only when
			// no edit password exists. Both are encoded as ASCII, so non-ASCII characters become
			// '?'.
			if(editpw == null && openpw == null){
				//--both null
				pswd = null;
			}else if(editpw == null && openpw != null){
				//--edit null
				pswd = System.Text.Encoding.ASCII.GetBytes(openpw);
			}else if(editpw != null && openpw == null){
				//--open null
				pswd = System.Text.Encoding.ASCII.GetBytes(editpw);
			}else{
				//--both not null
				pswd = System.Text.Encoding.ASCII.GetBytes(editpw);
			}
			return pswd;
		}
                
        //---------パスワード画面Class
        public string setPwdFile(string filename)
        {         
			PasswordDialog pwd;
			int fstat=0, fedit=0;

			//--Initialize【clear Password】
			Properties.Settings.Default.openPassword = null;
			Properties.Settings.Default.editPassword = null;

			//--stat.1　CheckUserPassword
			fstat = CheckUserPasswd(filename,null);
			// Returns "" on cancel or error, the original filename when no password is needed, or
			// the path of an unlocked copy in the temp folder.
			if(fstat == 0){
				//--stat.2 Unlocked
				//--check EditPassword　but Not UserPassword
				Properties.Settings.Default.openPassword = null;
				fedit = CheckOwnerPasswd(filename, null);
				if(fedit == 1){
					Properties.Settings.Default.labelPasswordDialog = Path.GetFileName(filename) + Properties.Resources.Dialog19;	//の編集パスワードを入力してください
					Properties.Settings.Default.kindOfPassword = "edit";
			        pwd = new PasswordDialog(filename);
			        pwd.ShowDialog();
			        pwd.Dispose();
			        if(Properties.Settings.Default.editPassword == null){
						return "";
					}
				}else if(fedit == 0){
					Properties.Settings.Default.editPassword = null;
				}else if(fedit == -1){
					MessageBox.Show(Properties.Resources.Error3, Properties.Resources.Error1, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return "";
				}

			} else if(fstat == 1){
				//--stat.3 Locked
				//-------OpenPassword
				Properties.Settings.Default.labelPasswordDialog = Path.GetFileName(filename) + Properties.Resources.Dialog20;
		        Properties.Settings.Default.kindOfPassword = "open";
		        pwd = new PasswordDialog(filename);
		        pwd.ShowDialog();
		        pwd.Dispose();
		        if(Properties.Settings.Default.openPassword == null){
					return "";
		        }
				
				//--check Edit
				fedit = CheckOwnerPasswd(filename, Properties.Settings.Default.openPassword);
				if(fedit != 0){
					//--input password【edit】
					Properties.Settings.Default.labelPasswordDialog = Path.GetFileName(filename) + Properties.Resources.Dialog19;
					Properties.Settings.Default.kindOfPassword = "edit";
			        pwd = new PasswordDialog(filename);
			        pwd.ShowDialog();
			        pwd.Dispose();
			        if(Properties.Settings.Default.editPassword == null){
						MessageBox.Show(Properties.Resources.Error3, Properties.Resources.Error1, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return "";
					}
				}
			}

			// After the branches above, at least one password is set, unless the file needed none.
			byte[] permited_pw = this.checkWchPswd(Properties.Settings.Default.editPassword, Properties.Settings.Default.openPassword);
			PdfReader reader_pw;
			string rtnstr="";
			reader_pw = new PdfReader(filename, permited_pw);
			if(permited_pw != null){
				// The unlocked copy is named after the source, for example "report.pdf" gives
				// TEMPPATH+"report_unlocked.pdf". deleteTempfiles removes every file matching that
				// pattern.
				rtnstr = TEMPPATH + Path.GetFileNameWithoutExtension(filename) + "_unlocked.pdf";
				//tempファイル削除
				if(!File.Exists(rtnstr)){
					File.Delete(rtnstr);
				}
				
				FileStream output = new FileStream(rtnstr, FileMode.Create);
				PdfStamper stamper_pw = new PdfStamper(reader_pw, output);
				stamper_pw.Close();
				output.Close();
			}else{
				//flagstat OK or Cancel
				reader_pw.Close();
				// With no password, the caller works on the original file directly.
				rtnstr = filename;
			}
			
			return rtnstr;//inputfile
        }
		
		//暗号化設定
		/// <summary>暗号化設定</summary>
		public void SetEncryptPDF(PdfReader reader, PdfStamper stamper)
		{
			// Each permission setting equal to 1 keeps back the matching Allow flag. Degrade,
			// assy, screenreader and fillin set to 1 also add their own flag. For example, print 0
			// with degrade 1 grants degraded printing but not full printing.
			bool fe=false;
			int flg=0;

			Sflg sf = this.SetIniData();
			//暗号強度
			if(sf.encrypt == 1){
				// fe true selects 40-bit strength; SetEncryption reads its first argument as 128-bit
				// strength, so it gets !fe. Any level other than 1 or 2 leaves fe false.
				fe = true;		//40kbit
			}else if(sf.encrypt == 2){
				fe = false;		//128bit
			}

			//--permission
			if(sf.print != 1 && sf.degrade != 1){
				flg |= PdfWriter.AllowPrinting;		//[2052]印刷を禁止する
			}

			if(sf.edit != 1 && sf.assy != 1){
				flg |= PdfWriter.AllowModifyContents;		//[8]編集を禁止する
			}
			
			if(sf.copy != 1){
				flg |= PdfWriter.AllowCopy;			//[16]内容のコピーや抽出を禁止する
			}
			
			if(sf.formfield != 1 && sf.fillin !=1){
				flg |= PdfWriter.AllowModifyAnnotations;		//[32]内容の改変を禁止する。テンプレートを流用した申請書の生成を禁止する。
			}

			if(sf.degrade == 1){
				flg |= PdfWriter.AllowDegradedPrinting;		//[4]劣化印刷禁止
			}

			if(sf.assy == 1){
				flg |= PdfWriter.AllowAssembly;			//[1024]ドキュメントの変更を禁止
			}

			if(sf.screenreader == 1){
				flg |= PdfWriter.AllowScreenReaders;		//[512]スクリーンリーダーによる読み上げ
			}

			if(sf.fillin == 1){
				flg |= PdfWriter.AllowFillIn;				//[256]テンプレートを流用した申請書の生成を禁止
			}
			
			// With only a user password, it is also used as the owner password, the permissions
			// are cleared to 0, and 128-bit strength is forced. An empty setting counts as none.
			if(!string.IsNullOrEmpty(sf.passwd_user) && string.IsNullOrEmpty(sf.passwd_owner)){
				//--user password only
				sf.passwd_owner = sf.passwd_user;
				flg = 0;
				fe = false;
			}
			// Owner and user passwords come from the settings; with only an owner password the
			// user password is left empty.
			stamper.SetEncryption(!fe, sf.passwd_user, sf.passwd_owner, flg);
		}
		#endregion


		//一時ファイルの掃除
		public bool checkTempfile()
		{
			// Returns false when the delete throws, and true otherwise, including when no temp
			// file exists.
			bool rtn = false;
			try{
				//-- _temptxt削除
				if (File.Exists(TEMPPATH + TEMPFILE))
				{
					// File.Delete throws on a read-only file, so that attribute is cleared first.
					FileInfo fi = new FileInfo(TEMPPATH + TEMPFILE);
					//ReadOnlyの場合は解除
					if((fi.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
					{
						fi.Attributes = FileAttributes.Normal;
					}
					File.Delete(TEMPPATH + TEMPFILE);
				}			
				rtn = true;
			}catch{
				rtn = false;
			}
			return rtn;
		}

		/// <summary>
		/// Removes both fixed temp files and every *_unlocked.pdf in the top level of the temp
		/// folder. It returns false on the first exception, leaving any later files in place.
		/// </summary>
		public bool deleteTempfiles()
		{
			bool rtn = false;
			
			try
			{
				//_tempファイル削除
				checkTempfile();
				// _check.pdfを削除
				if (File.Exists(TEMPPATH + CHECKFILE))
				{
					File.Delete(TEMPPATH + CHECKFILE);
				}
				
				// *_unlocked.pdfを削除　ここから
				string[] filelist = Directory.GetFiles(TEMPPATH, "*_unlocked.pdf", SearchOption.TopDirectoryOnly);
				
				foreach(string fn in filelist)
				{
					File.Delete(fn);
				}

				rtn=true;
			}catch{
				rtn=false;
			}

			return rtn;
		}

		///<summary>Iniファイルの設定を読込、Flag化して出力</summary>
		internal Sflg SetIniData()
		{
			// Copies the permission, encryption and password settings into a new Sflg on each
			// call, so changes to the settings take effect the next time it is called.
			Sflg local=new Sflg();
			local.encrypt = Properties.Settings.Default.ENCRYPTLEVEL;       
	        local.print = Properties.Settings.Default.PRINT;		//1=Y
	        local.copy = Properties.Settings.Default.COPY;		//1=Y
	        local.edit = Properties.Settings.Default.EDIT;		//1=Y
	        local.formfield = Properties.Settings.Default.FORMFIELD;	//1=Y
	        local.degrade = Properties.Settings.Default.DEGRADE;		//1=Y
	        local.assy = Properties.Settings.Default.ASSY;		//1=Y
	        local.screenreader = Properties.Settings.Default.SCREENREADER;	//1=Y
	        local.fillin = Properties.Settings.Default.FILLIN;		//1=Y
	        local.passwd_user = Properties.Settings.Default.PASSWDUSER; 
			local.passwd_owner = Properties.Settings.Default.PASSWDOWNER;	
			return local;
		}

		#endregion
		
		//---------------------------------------------------------
        //====================================ファイル操作  終了
        //---------------------------------------------------------


		#region //アクセス修飾子
        public PDFWrapper property_pdfDoc //アクセス修飾子は get,set (パブリック）
        {
            // Plain accessor for pdfDoc_, which no method in this class reads.
            get { return this.pdfDoc_; }//getアクセサ
            set {this.pdfDoc_ = value;}//setアクセサ
        }
		#endregion
	}
}
