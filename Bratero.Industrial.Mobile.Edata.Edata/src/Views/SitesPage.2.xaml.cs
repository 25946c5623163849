/*
 * Code-behind for a MAUI page: the constructor loads its compiled XAML layout, and a button click
 * handler reads the clicked survey.
 */
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Bratero.Industrial.Mobile.Edata.Edata.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class SitesPage : ContentPage
{
	public SitesPage()
	{
		InitializeComponent();
    }

	protected void OnViewSurveyClicked(object sender, EventArgs e)
	{
        // Throws if sender is not a Button or if its CommandParameter holds something other than a
        // SurveyAccront.
        var currentSurvey = (SurveyAccront)(sender as Button).CommandParameter;
    }

}
